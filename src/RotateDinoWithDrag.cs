using UnityEngine;

/// <summary>
/// Turns the dino shown on the dino page while the mouse is dragged across it.
/// </summary>
public class RotateDinoWithDrag : MonoBehaviour {

	public static RotateDinoWithDrag mee;
	public bool playClicked;
	public float RotateSpeed = 0.5f;

	void Awake()
	{
		mee = this;
	}

	void Update()
	{
		if (Input.GetMouseButton (0)) {
			transform.Rotate (new Vector3 (0, -Input.GetAxis ("Mouse X") * RotateSpeed, 0));
		}
	}
}
