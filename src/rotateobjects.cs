/*
 * Turns the object one degree about Y per frame, so its speed depends on frame rate.
 */
using UnityEngine;

public class rotateobjects : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		transform.Rotate(0,1,0);
	}
}
