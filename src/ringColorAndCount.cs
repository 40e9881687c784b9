/*
 * Marks a ring as passed. Any collider entering arms a delayed retag to "passedRing", and the ball
 * also turns the ring white; the sound plays only on the first retag.
 */
using UnityEngine;

public class ringColorAndCount : MonoBehaviour {

	public GameObject ring;


	// delay needed to stop count increasing when passing through a ring
	private float waitForTagChange;
	// allow ring to change when passed, set false after the ring tags change
	private bool canTagChange;

	public AudioClip ringBlink;

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{

		//canTagChange allow tag to change once when passed and wait for waitForTagChange has reset
		if (canTagChange == true)
		{ 
			waitForTagChange += Time.deltaTime;
			// On the first armed frame the sum equals that frame's deltaTime, so the retag waits
			// at least one more frame; for example 0.016 and then 0.032 > 0.016.
			if(waitForTagChange > Time.deltaTime)
			{
				//count ring change once as passed
				if (ring.tag != "passedRing")
				{
					AudioSource.PlayClipAtPoint(ringBlink, transform.position,0.2f);
				}
				ring.tag = "passedRing";
				canTagChange = false;
				waitForTagChange = 0;
			}
		}
	}
	public void OnTriggerEnter(Collider other)
	{
		canTagChange = true;

		if (other.gameObject.tag == "ball") 
		{
			ring.GetComponent<Renderer>().material.color = Color.white;
		}
	}

}
