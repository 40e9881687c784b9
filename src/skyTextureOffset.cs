/*
 * Scrolls this renderer's texture horizontally as the ball moves along Z. Each time the ball gets
 * more than 0.1 ahead of its last recorded Z, the offset shifts negative; falling behind shifts it
 * positive.
 */
using UnityEngine;

public class skyTextureOffset : MonoBehaviour {

	public GameObject Ball;
	private float theBallZPosition;
	private float tileTexureAmount;

	// Use this for initialization
	void Start () {
		theBallZPosition = Ball.transform.position.z;
	}
	
	// Update is called once per frame
	void Update () {

		if (Ball.transform.position.z > theBallZPosition + .1f)
		{
			tileTexureAmount -= Time.deltaTime;
			// A 0.02 s frame moves the X offset by 0.002.
			gameObject.GetComponent<Renderer>().material.mainTextureOffset = new Vector2(tileTexureAmount /10, 0);
			theBallZPosition = Ball.transform.position.z;
		}
		if (Ball.transform.position.z  + 0.1f < theBallZPosition)
		{
			tileTexureAmount += Time.deltaTime;
			gameObject.GetComponent<Renderer>().material.mainTextureOffset = new Vector2(tileTexureAmount /10, 0);
			theBallZPosition = Ball.transform.position.z;
		}
	
	}
}
