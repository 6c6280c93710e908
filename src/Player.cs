using UnityEngine;

public class Player : MonoBehaviour
{
    public int playerHP;
    private const int MaxHp = 20;
    /// <summary>
    /// Per frame, not per second, so speed follows the frame rate.
    /// </summary>
    private const float moveSpeed = 0.2f;

	// Start is called before the first frame update
	void Start()
	{
		playerHP = MaxHp;
		
	}

	// Update is called once per frame
	void Update()
	{
		MovePlayer();
	}

	private void MovePlayer()
	{
		//プレイヤーを左から右へ進ませる
		transform.localPosition += new Vector3(moveSpeed, 0f, 0f);
	}

	/// <summary>
	/// The ground swap check reads this each frame.
	/// </summary>
	public float ReturnLocalPositionX()
	{
		return transform.localPosition.x;
	}
}
