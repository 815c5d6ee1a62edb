/*
 * On start, logs t's screen x on two cameras, measuring the left from 0 and the right from half
 * the screen width; x 300 and 700 at width 1600 log Diff 100 - 300 = -200.
 */
using UnityEngine;

public class ScreenPointsCalculator : MonoBehaviour {

    public Transform t;
    public Camera cameraL, cameraR;
	// Use this for initialization
	void Start () {
        Vector2 screenL = cameraL.WorldToScreenPoint(t.position);
        Vector2 screenR = cameraR.WorldToScreenPoint(t.position);

        screenL.y = screenR.y = 0;
        print("screenL:" + screenL);
        print("screenR:" + screenR);
        float distanceL = Vector2.Distance(new Vector2(0,screenL.y),screenL);
        float distanceR = Vector2.Distance(new Vector2(Screen.width/2f,screenR.y),screenR);
        print("distanceL: " + distanceL);
        print("distanceR: " + distanceR);
        print("Diff: " + (distanceR - distanceL));


	}
	
}
