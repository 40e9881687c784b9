/*
 * Moves the object along Z at one unit per second, forward and then back, on a repeating
 * ten-second cycle.
 */
using UnityEngine;

public class leftRightLoop : MonoBehaviour {

	private float currentTime;
	private float loopTime = 10f;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		currentTime += Time.deltaTime;
		if (currentTime > loopTime)
		{
			currentTime = 0;
		}
		// The first 5 s move +Z and the last 5 s move −Z, so each cycle ends where it began.
		if(currentTime > loopTime /2 )
		{
			transform.position = new Vector3(transform.position.x,transform.position.y,transform.position.z -Time.deltaTime);
		}
		else
		{
			transform.position = new Vector3(transform.position.x,transform.position.y,transform.position.z + Time.deltaTime);
		}
	
	}
}
