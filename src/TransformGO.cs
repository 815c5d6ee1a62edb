using UnityEngine;
using UnityEngine.UI;

public class TransformGO : MonoBehaviour, I_NotifyTransform
{
    //  TouchControl reference in program controller
    public TouchControl touch_Control_Script;

    // temporal variables to calculate the new angle and scale
    private float angle;

    private float scale;
    
    // TransformGO methods

    public void SetTouchControl (TouchControl tc)
    {
        touch_Control_Script = tc;
    }

    void Start ()
    {
		touch_Control_Script = GameObject.FindGameObjectWithTag ("ProgramController").GetComponent<TouchControl> ();// we look for it
        touch_Control_Script.NotifyMe(this);
        // we notify it that we will be the object to notify of transformations
		touch_Control_Script.container = gameObject;// we notify it we are the container of the children

    }

    /// <summary>
    /// Changes in the position of the parent GO.
    /// </summary>
    /// <param name="movement">Movement.</param>
    public void MoveObject (Vector3 movement)
    {
        // increase the movement in the desired direction
        transform.position += movement;
    }

    /// <summary>
    /// New position of the parent GO.
    /// </summary>
    /// <param name="new_Position">Position.</param>
    public void NewPositionObject (Vector3 new_Position)
    {
        // set the new position
        transform.position = new_Position;
    }

    /// <summary>
    /// Changes in the rotation of the parent GO.
    /// </summary>
    /// <param name="new_Angle">New angle.</param>
    /// <param name="rotate_in_y">True if rotating in y, false if rotating in x.</param>
    public void RotateObject (float new_Angle, bool rotate_in_y)
    {
        if (rotate_in_y) { // rotate in y
            for (int i = 0; i < transform.childCount; i++) {
                angle = transform.GetChild(i).transform.localEulerAngles.y - (2.0f * new_Angle);

                if (angle < 0) {
                    angle += 360;
                } else if (angle >= 360) {
                    angle = angle - 360;
                }

                transform.GetChild(i).transform.localEulerAngles = new Vector3(transform.GetChild(i).transform.localEulerAngles.x, angle, transform.GetChild(i).transform.localEulerAngles.z);
            }
        } else { // rotate in x
            for (int i = 0; i < transform.childCount; i++) {
                angle = transform.GetChild(i).transform.localEulerAngles.x - (2.0f * new_Angle);
                if (angle < 0) {
                    angle += 360;
                } else if (angle >= 360) {
                    angle = angle - 360;
                }

                transform.GetChild(i).transform.localEulerAngles = new Vector3(angle, transform.GetChild(i).transform.localEulerAngles.y, transform.GetChild(i).transform.localEulerAngles.z);
            }
        }

    }

    /// <summary>
    /// Changes in the scale of the parent GO.
    /// </summary>
    /// <param name="new_Scale">New scale.</param>
    public void ScaleObject (float new_Scale)
    {
        // uniform scale based on the X scale
        for (int i = 0; i < transform.childCount; i++) {
            scale = transform.GetChild(i).transform.localScale.x + new_Scale;
            if (scale < 0.1f) {
                scale = 0.1f;
            }
            transform.GetChild(i).transform.localScale = Vector3.one * scale;
        }
    }

    /// <summary>
    /// Reset the scale, rotation and position of the GO.
    /// </summary>
    public void Reset ()
    {
        this.transform.position = Vector3.zero;
        for (int i = 0; i < transform.childCount; i++) {
            this.transform.GetChild(i).transform.eulerAngles = Vector3.zero;
            this.transform.GetChild(i).transform.localScale = Vector3.one;
        }
    }

    /// <summary>
    /// When tapping on it, notify the existence of a new object to manipulate
    /// </summary>
    void OnMouseDown ()
    {
        // only when the touch control script is idle
        if (touch_Control_Script.GetGestureState() == Type_GestureRecognizers.idle) {
			touch_Control_Script.NotifyMe(this);    
			GameObject.FindGameObjectWithTag ("TextCanvas").GetComponent<Text> ().text = gameObject.name; // change the HUD text to the new object name
            touch_Control_Script.container = gameObject;
        }
    }
}
