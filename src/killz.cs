/*
 * Restarts the level by loading scene "1" whenever any collider enters this trigger.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class killz : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter()
	{
		{
			SceneManager.LoadScene("1");
		}
	}
}
