/*
 * Each frame shows the live touch count in a UI text and spawns a sakura prefab copy at every
 * active touch's world position with z set to 0, so a held finger spawns a new copy every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class InputManager : MonoBehaviour
{
	private int touchCount;
	private bool mouseFlag;
	[SerializeField] private GameObject sakura;
	[SerializeField] private Text debugTest;


	void Start()
	{
		touchCount = 0;
		mouseFlag = false;
	}

	// Update is called once per frame
	void Update()
	{
		debugTest.text = "今のタップ数=" + Input.touchCount;

		if (Input.touchCount > 0)
		{
			for (int i = 0; i < Input.touchCount; ++i)
			{
				Debug.LogFormat("{0}: {1}", i, Input.touches[i].fingerId);

				Vector3 touch = Camera.main.ScreenToWorldPoint(Input.touches[i].position);
				GameObject sakura2 = Instantiate(sakura);
				sakura2.transform.localPosition = new Vector3(touch.x, touch.y, 0f);
				
				}
		}
	  
	}
}
