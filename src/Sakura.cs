using UnityEngine;

/// <summary>
/// Lives nine frames, then destroys itself.
/// </summary>
public class Sakura : MonoBehaviour
{
	private int count;
	// Start is called before the first frame update
	void Start()
	{
		count = 0;
	}

	// Update is called once per frame
	void Update()
	{
		count++;
		if (count>8)
		{
			Destroy(gameObject);
			
		}
	}
}
