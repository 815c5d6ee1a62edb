/*
 * Shifts the calibrator's transform by a fixed step on each run call; Start builds the step from
 * axis, sign and value, and Translate applies it along the calibrator's local axes.
 */
using UnityEngine;

public class CalibrateCamera : MonoBehaviour {

    public StereoCalibrator calibrator;
    public Type_CameraAxis axis;
    public float value;

    Vector3 direction;

    public bool positive = true;
    // Use this for initialization
    void Start () {
        switch(axis)
        {
            case Type_CameraAxis.x:
               direction = positive ? Vector3.right : -Vector3.right;
                break;
            case Type_CameraAxis.y:
                direction = positive ? Vector3.up : -Vector3.up;
                break;
            // Any other axis leaves the step at zero, so run moves nothing.
            default:
                break;
        }
        direction *= value;
    }
	
   

    public void run()
    {
        calibrator.transform.Translate(direction);
    }
}
