/*
 * Walks the object forward at 2 units per second for 30 seconds, then turns it and walks it
 * backward for 10 seconds, repeating endlessly through chained Invoke calls.
 */
using UnityEngine;

public class PeopleRunning : MonoBehaviour {
	
	public bool Is_MoveFront;
	public bool Is_MoveBack;
	
	void Start () 
	{
		Invoke ("ONForward",0f);
	}
	
	void Update () 
	{
		if (Is_MoveFront)
		{
		
				ForawardMove ();
				
		}
		else if (Is_MoveBack)
		{
	
				BackwardMove ();
			
		}
	}
	
	void ForawardMove() {
       transform.Translate(Vector3.forward * Time.deltaTime*2f);
    
   }
   void BackwardMove() {
        transform.Translate(Vector3.back * Time.deltaTime*2f);

     }
	
	void ONForward()
	{
		Is_MoveFront = true;
		Is_MoveBack = false;
		Invoke ("ONBack",30f);
		
	}
	
	void ONBack()
	{
		// Negates the local yaw, so 90 degrees becomes -90.
		transform.localEulerAngles = new Vector3(transform.localEulerAngles.x, transform.localEulerAngles.y*(-1), transform.localEulerAngles.z);
		Is_MoveFront = false;
		Is_MoveBack = true;
		Invoke("ONForward",10f);
	}
	
}
