/*
 * Drag-scrolls an upgrade list vertically with inertia while Is_UpgradePage is set. A press on
 * TouchTexture arms dragging, and each frame's vertical mouse movement becomes an offset. That
 * offset moves DragableObj and moves ScrollerObj the opposite way. After release the offset
 * decays, and beyond Maxlimit or Minlimit both objects ease back toward the limit and fixed
 * scrollbar heights.
 */
using UnityEngine;

public class Upgrade_Scroll : MonoBehaviour {

    #region public_static "<Instance>"

    public static Upgrade_Scroll    myScript;

    #endregion

    #region public_variables_  " <_s>"

    public GameObject DragableObj,ScrollerObj;
    public int SpeedScroll;

    public float Maxlimit,Minlimit;

    
    public GUITexture TouchTexture;
    bool Is_OnTexture;

    public Camera   Camera_DR;
    public Camera   Camera_Popup;

    #endregion

    #region private_variables_  " <_s>"
    private float Diff_Y,Last_Y,Offset;
    bool        MouseClickDown,isMoving;
    #endregion

    #region UnityMethods_  " <_s>"
    public bool Is_UpgradePage;
    void Start () {
        myScript = this;
	}
	
	// Update is called once per frame
    void Update()
    {
        if (Is_UpgradePage)
        {

            if (Input.GetMouseButtonDown(0))
            {
                // The mouse position is shifted by the viewport origin of Camera_DR to match the
                // rect's frame. Presses are ignored while the popup camera is active, but Last_Y
                // is still recorded on any press.
                if (TouchTexture.GetScreenRect(Camera_DR).Contains(Input.mousePosition - Camera_DR.ViewportToScreenPoint(Vector3.zero)) && !Camera_Popup.gameObject.activeInHierarchy)
                {
                    Is_OnTexture = true;
                }
                Last_Y = Input.mousePosition.y;
                MouseClickDown = true;
            }
            if (Input.GetMouseButtonUp(0))
            {
                MouseClickDown = false;
                Is_OnTexture = false;
            }

            if (MouseClickDown && Is_OnTexture)
            {
                // For example, a 50-pixel upward move gives Diff_Y 50 and Offset 0.05. With
                // SpeedScroll 10, the list rises 0.5 units that frame.
                Diff_Y = (Input.mousePosition.y - Last_Y);
                Last_Y = Input.mousePosition.y;
                Offset = Diff_Y * 0.001f;
                // Moves within ±0.1 pixels count as holding still.
                if (Diff_Y < 0.1f && Diff_Y > -0.1f)
                {
                    isMoving = false;
                }
                else
                {
                    isMoving = true;
                }
            }
            else
            {
                // Inertia decays per frame, not per second: 0.05, then 0.045, then 0.0405, and so
                // on.
                Offset = Offset * 0.9f;
            }
            // Applied every frame, so the list keeps gliding while the offset decays.
            DragableObj.transform.position = new Vector3
                (
                    DragableObj.transform.position.x,
                    Offset * SpeedScroll + DragableObj.transform.position.y,
                    DragableObj.transform.position.z
                );

            // The scrollbar moves only inside this band, at a quarter of the offset and in the
            // opposite direction.
            if (ScrollerObj.transform.localPosition.y >= 0.12f)
            {
                if (ScrollerObj.transform.position.y <= 0.5f)
                {
                    ScrollerObj.transform.localPosition = new Vector3
                        (
                            ScrollerObj.transform.position.x,
                            Offset * -0.25f + ScrollerObj.transform.position.y,
                            ScrollerObj.transform.position.z
                        );
                }
            }


            if (DragableObj.transform.position.y >= Maxlimit)
            {
                // The lerp factor is 12 × deltaTime, about 0.2 at 60 fps, so each frame closes
                // roughly a fifth of the gap to Maxlimit.
                DragableObj.transform.position = Vector3.Lerp(DragableObj.transform.position,
                                                    new Vector3
                                                    (
                                                            DragableObj.transform.position.x,
                                                            Maxlimit,
                                                            DragableObj.transform.position.z
                                                    ), 12 * Time.deltaTime);

                // At the top limit the scrollbar eases toward height 0.125.
                ScrollerObj.transform.position = Vector3.Lerp(ScrollerObj.transform.position,
                                                    new Vector3
                                                    (
                                                            ScrollerObj.transform.position.x,
                                                            0.125f,
                                                            ScrollerObj.transform.position.z
                                                    ), 10 * Time.deltaTime);
            }

            if (DragableObj.transform.position.y <= Minlimit)
            {
                DragableObj.transform.position = Vector3.Lerp(DragableObj.transform.position,
                                                    new Vector3
                                                    (
                                                            DragableObj.transform.position.x,
                                                            Minlimit,
                                                            DragableObj.transform.position.z
                                                    ), 12 * Time.deltaTime);
                // At the bottom limit the scrollbar eases toward height 0.495.
                ScrollerObj.transform.position = Vector3.Lerp(ScrollerObj.transform.position,
                                                    new Vector3
                                                    (
                                                            ScrollerObj.transform.position.x,
                                                            0.495f,
                                                            ScrollerObj.transform.position.z
                                                    ), 10 * Time.deltaTime);
            }


        }

    }

	#endregion

	#region UserDefined_Methods_ " <_s>"


	#endregion
}
