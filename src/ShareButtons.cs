using UnityEngine;

/// <summary>
/// Has no behaviour; every method body is empty.
/// </summary>
public class ShareButtons : MonoBehaviour {

	
	// Use this for initialization
	void Start () {
        
	}
	
	// Update is called once per frame
	void Update () {

	}
	
	 
	void ButtonEventDown(Vector3 Pos) {
      
	}

}
