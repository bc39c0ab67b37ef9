/*
 * Pans the big map camera by mouse drag and zooms it, together with a second map camera, through
 * two buttons. Pan speed scales with the zoom level.
 */
using UnityEngine;
using UnityEngine.UI;

public class SwipeHandler : MonoBehaviour {

    Vector2 firstPressPos, secondPressPos, currentSwipe;
    public GameObject ObjToDrag;
    public Button ZoominBtn;
    public Button zoomOutBtn;
    public Camera bigMapView,bigMap2View;
    public float SwipeSpeed = -0.7f;

    Vector3 offset = Vector3.zero;
    Vector3 currentStartPosition = Vector3.zero;
    Vector3 dragMovement = Vector3.zero;
    void Start () {
        SwipeSpeed = bigMapView.orthographicSize * 0.02f;
    }
    void Update () {

        Swipe();
    }
    /// <summary>
    /// Each click changes both cameras by 50, so from a multiple of 50 the size stays between 50
    /// and 500. Speed becomes 0.03 of the size: zooming in from 300 gives 250 and a speed of 7.5.
    /// Start uses 0.02 instead.
    /// </summary>
    public void ButtonClick(GameObject _obj) {
        if (_obj.name == "ZoomIn")
        {
            if (bigMapView.orthographicSize>50)
            {
                bigMapView.orthographicSize -= 50;
                bigMap2View.orthographicSize -= 50;
               
            }
            SwipeSpeed = bigMapView.orthographicSize * .03f;
        }
        if (_obj.name == "ZoomOut")
        {
            if (bigMapView.orthographicSize < 500)
            {
                bigMapView.orthographicSize += 50;
                bigMap2View.orthographicSize += 50;
            }
            SwipeSpeed = bigMapView.orthographicSize * .03f;
        }
    }

    public void Swipe()
    {
        // A press records the camera position as the drag origin. While GamePlayScript.dragBegin
        // is set, the summed mouse deltas are added to that origin, so the position is rebuilt
        // from it each frame. Mouse X drives world X and mouse Y drives world Z.
        if (Input.GetMouseButtonDown(0))
        {
            currentStartPosition = bigMapView.transform.position;
            offset = bigMapView.transform.position;
            dragMovement = Vector3.zero;
        }
        if (GamePlayScript.dragBegin)
        {

            dragMovement += new Vector3 (-Input.GetAxis ("Mouse X"), 0, -Input.GetAxis ("Mouse Y")) * SwipeSpeed;

            Vector3 curPosition = offset + dragMovement;

            bigMapView.transform.position = curPosition;
        }
    }


}
