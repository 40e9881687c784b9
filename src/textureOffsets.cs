/*
 * Scrolls this renderer's texture vertically by one unit per second, resetting the offset to 0
 * after it passes 100.
 */
using UnityEngine;

public class textureOffsets : MonoBehaviour {

	// Use this for initialization
	private float warpTexureOffset;
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		warpTexureOffset += Time.deltaTime;
		if (warpTexureOffset > 100)
		{
			warpTexureOffset = 0f;
		}

		gameObject.GetComponent<Renderer>().material.mainTextureOffset = new Vector2(0, warpTexureOffset);

	}
}
