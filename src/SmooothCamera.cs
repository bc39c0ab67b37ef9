using UnityEngine; 

[AddComponentMenu("Camera-Control/Smooth Follow CSharp")] 
public class SmooothCamera : MonoBehaviour {
    public Transform PlayerPos;  // The target we are following
    public float distance = 10.0f;
    // The distance in the x-z plane to the target
    public float height = 5.0f;
    // the height we want the camera to be above the target
    public float Myheight = 2.0f;
    public float heightDamping = 2.0f;
    public float rotationDamping = 3.0f;
	public Transform target;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void LateUpdate ()
    {
        // Find is called twice per frame until a CamLookAt object exists, which is costly if it
        // never appears.
        if (!target && GameObject.Find("CamLookAt"))
            target = GameObject.Find("CamLookAt").transform;

        if (!target)
			return;
		
        // Sets the current height based on the current position and target's
        // current height, kind of a lerp, but in 2D.
        float wantedRotationAngle = target.eulerAngles.y;
        // The damped rotation and height computed below are never applied to the transform.
        float wantedHeight = target.position.y + height;
        float currentRotationAngle = transform.eulerAngles.y;
        float currentHeight = transform.position.y;
        // Damp the rotation around the y-axis
		currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
        
		currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);
        // Convert the angle into a rotation, by which we then reposition our camera
        Quaternion currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);
        
        // The camera snaps to the target in x and z with no damping or distance offset.
        transform.position = target.position;
        // Set the camera's height as it should be.
        transform.position = new Vector3(transform.position.x, Myheight, transform.position.z);
    }
}
