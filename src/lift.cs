/*
 * Moves lift1 up at one unit per second when the ball enters this trigger while the lift is low,
 * and down when it is high. The bounds come from the start height: from y=5, min is 6 and max 35,
 * so the lift starts below min and the first entry sends it up. Passing either bound stops it.
 */
using UnityEngine;

public class lift : MonoBehaviour {

	private bool lift1Up;
	private bool lift1Down;
	private float lift1MaxHeight;
	private float lift1MinHeight;
	public GameObject lift1;
	public GameObject ball;
	private Vector3 liftStartPosition;

	// Use this for initialization
	void Start () 
	{
		lift1Up = false;
		lift1Down = false;
		liftStartPosition = lift1.transform.position;
		lift1MaxHeight = lift1.transform.position.y + 30;
		lift1MinHeight = lift1.transform.position.y + 1;
	}
	
	// Update is called once per frame
	void Update () 
	{

		if(lift1Up == true)
		{
			lift1.transform.position = lift1.transform.position + new Vector3(0,Time.deltaTime,0);
			if(lift1.transform.position.y > lift1MaxHeight)
			{
				lift1Up = false;
				lift1Down = false;

			}
		}
		if(lift1Down == true)
		{
			lift1.transform.position = lift1.transform.position - new Vector3(0,Time.deltaTime,0);
			if(lift1.transform.position.y < lift1MinHeight)
			{
				lift1Up = false;
				lift1Down = false;
			}
		}

		// keep lift position below the ball

		if(ball.transform.position.y < lift1.transform.position.y)
		{
			lift1Up = false;
			lift1Down = false;
			lift1.transform.position = liftStartPosition;
		}
	
	}
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == ("ball"))
		{
			if(lift1.transform.position.y < lift1MinHeight)
			{
				lift1Up = true;
			}
		}
		if(other.gameObject.tag == ("ball"))
		{
			if(lift1.transform.position.y > lift1MaxHeight)
			{
				lift1Down = true;
			}
		}
	}
}
