using UnityEngine;


public class Btn_MGScript : MonoBehaviour
{

   

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Passes each left-press position to ButtonEventDown, whose body is empty.
        if (Input.GetMouseButtonDown(0))
        {
            ButtonEventDown(Input.mousePosition);
        }
    }

    void ButtonEventDown(Vector3 Pos)
    {
    }

}
