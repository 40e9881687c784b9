/*
 * Spins the object about its Y axis at two degrees per second.
 */
using UnityEngine;

public class rotatePlanets : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		transform.Rotate(new Vector3(0,Time.deltaTime * 2,0));
	}
}
