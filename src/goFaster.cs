/*
 * A speed pickup that hides its mesh when an object tagged "ball" enters it and shows the mesh
 * again after 5 seconds, the same length as the ball's boost. Only the renderer is switched, so
 * the trigger stays active while hidden.
 */
using UnityEngine;

public class goFaster : MonoBehaviour
{
    float inactiveTime;
    public bool speedRise;
   
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(speedRise)
        {
            inactiveTime += Time.deltaTime;
            if(inactiveTime>5)
            {
                inactiveTime = 0;
                gameObject.GetComponent<MeshRenderer>().enabled = true;
                speedRise = false;
            }
        }
        
    }
    private void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag=="ball")
        {
            gameObject.GetComponent<MeshRenderer>().enabled = false;
            speedRise = true;    
        }
    }

}
