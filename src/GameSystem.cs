/*
 * Keeps ground ahead of the moving player: once the player's x passes the current ground's x plus
 * judgeX, that ground is destroyed and the next is spawned 8 units right. Start must first find
 * the scene object named Ground, which seeds nowGround and groundX.
 */
using UnityEngine;

public class GameSystem : MonoBehaviour
{
	[SerializeField] private GameObject stage1Prefab;
	[SerializeField] private GameObject stage2Prefab;
	[SerializeField] private Player player;

	private GameObject nowGround;
	private float groundX;
	private int groundCount;
	private float newGroundGenerationX = 8.0f;
	private float judgeX = 4.4f;
	
	// Start is called before the first frame update
	void Start()
	{
		//最初の地面を設定する
		nowGround = GameObject.Find("Ground");
		if (nowGround != null)
		{
			Debug.Log("地面ちゃんと入ってます");
		}
	
		groundX = nowGround.transform.localPosition.x;
	
	}

	// Update is called once per frame
	void Update()
	{
		if (CheckNecessaryGenerationGround())
		{
			//プレイヤーが地面を超えたとき
			groundCount++;

			//次の地面の位置
			var nextGroundPos = nowGround.gameObject.transform.localPosition;
			//地面を破棄する
			Destroy(nowGround);
			//生成する地面を変える
			if (groundCount % 2 == 1)
			{
				// The first swap makes groundCount 1, so stage2 spawns first, then the two prefabs
				// alternate.
				nowGround = Instantiate(stage2Prefab);

			}
			else
			{
				nowGround = Instantiate(stage1Prefab);
			}

			// Example: ground at x=0 becomes one at x=8, which is replaced once the player exceeds
			// 12.4.
			nowGround.gameObject.transform.localPosition = nextGroundPos + new Vector3(newGroundGenerationX, 0f, 0f);
			//今の位置情報を更新
			groundX = nowGround.transform.localPosition.x;
		}
	}

	private bool CheckNecessaryGenerationGround()
	{
		//プレイヤー x>今の地面x+judgeXなら true
		if (player.ReturnLocalPositionX() > judgeX + groundX)
		{
			Debug.Log(player.ReturnLocalPositionX());
			Debug.Log(-groundX);
			Debug.Log(newGroundGenerationX / 4);
			Debug.Log(groundX);
			return true;
		}
		else
		{
			return false;
		}
	}
}
