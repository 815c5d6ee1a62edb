/*
 * Each frame rays through the main camera at a quarter of screen width and half its height; the
 * first hit on layer runs that object's CalibrateCamera, and hitted blocks repeats until a miss.
 */
using UnityEngine;

public class GUICalibration : MonoBehaviour {

    public LayerMask layer;
    RaycastHit hit;
    bool hitted;
    // Update is called once per frame
	void Update () {

        
        if(Physics.Raycast(Camera.main.ScreenPointToRay(new Vector3(Screen.width/4f,Screen.height/2f,0)),out hit, Mathf.Infinity,layer)){
            if(!hitted){
                hitted = true;
                hit.collider.gameObject.GetComponent<CalibrateCamera>().run();
            }
        }
        else{
            hitted = false;
        }
	}
}
