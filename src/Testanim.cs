/*
 * Fires the WalkNew trigger on this object's Animator once, two seconds after start.
 */
using UnityEngine;
using UnityEngine.UI;

public class Testanim : MonoBehaviour {

    // Use this for initialization
    void Start () {
        Invoke("changeAnim", 2);

    }

   void changeAnim()
    {
        print ("hello");
        
       GetComponent <Animator >().SetTrigger("WalkNew");
    }
}
