/*
 * Has no members; CalibrateCamera uses only its transform.
 */
using UnityEngine;

public class StereoCalibrator : MonoBehaviour {
}
