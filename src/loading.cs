/*
 * Loads the "Entry" scene once more than three seconds of Update frame time have passed since
 * Start.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class loading : MonoBehaviour {

	private float loadingTime;
	// scene load timer ticker
	private float currentTime;

	// Use this for initialization
	void Start () 
	{
		// time the level takes to load
		loadingTime = 3;
		currentTime = 0;
	}
	
	// Update is called once per frame
	void Update () 
	{
		currentTime += Time.deltaTime;
		if(currentTime > loadingTime)
		{ 
			SceneManager.LoadScene("Entry");
		}
	
	}

}
