/*
 * When a collider tagged "toggleTrigger" enters, starts the door animation and plays the handle
 * sound at half volume; the animator stays disabled until then.
 */
using UnityEngine;

public class openDoor : MonoBehaviour {

	public GameObject door;
	public Animator doorAnimator;
	public AudioClip doorHandle;
	// Use this for initialization
	void Start () 
	{
		doorAnimator.enabled = false;
		
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == ("toggleTrigger"))
		{
			doorAnimator.enabled = true;
			AudioSource.PlayClipAtPoint(doorHandle,transform.position,0.5f);

		}
	}
}
