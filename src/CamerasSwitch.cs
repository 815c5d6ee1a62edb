/*
 * Switches between the cockpit view and a satellite view, in which the chassis camera system
 * glides from the chassis pivot to pivotSatellite over transitionTime seconds. The component stays
 * disabled except during that glide, so Update runs only while animating. The enabled flag also
 * works as a busy flag: moveToNext and moveToPrevious ignore input during a transition. Start
 * forces the cockpit view.
 */
using UnityEngine;

public class CamerasSwitch : MonoBehaviour {

	public GameObject cockpitCamSystem;
	public GameObject chasisCamSystem;
	public Transform pivotChasis;
	
	public Transform pivotSatellite;
	
	public POWController cockpitPOWController;
	public POWController satellitePOWController;
	
	public float transitionTime;
	
	private Vector3 originPosition;
	
	private float accumulatedTime;
	private float timeFactor;
	
	
	private int currentPOW;
	
	
	void Start () {
		timeFactor = 1f/transitionTime;
		
		changeToCockpit();
		enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
		// With transitionTime 2, progress reaches 1 after two seconds of frames. The clamp lets
		// the exact check for 1 below succeed.
		accumulatedTime = Mathf.Clamp01(accumulatedTime + Time.deltaTime*timeFactor);
		
		chasisCamSystem.transform.position = Vector3.Lerp(originPosition,pivotSatellite.position,accumulatedTime);
		
		if (accumulatedTime==1){
			satellitePOWController.SetActive(true);
			enabled = false;
		}
	}
	
	public void moveToNext(){
		if (!enabled){
			
			currentPOW++;
			moveToCurrent();
		}		
	}

	
	public void moveToPrevious(){
		if (!enabled){
			currentPOW--;
			moveToCurrent();
		}		
	}
	
	public void moveToCurrent(){
		// In C#, % keeps the sign, so -1 % 2 is -1, which is then remapped to 1. Stepping back
		// from the cockpit therefore wraps to the satellite view.
		currentPOW = currentPOW % 2;
		currentPOW = (currentPOW<0)? 1:currentPOW;
		
		switch (currentPOW){
		case 0: //cockpit
			changeToCockpit();
			break;
		case 1: //satellite
			changeToSatellite();
			break;
		}
	}
	
	private void changeToCockpit(){
		EnableChasisCam(false);
		EnableCockpitCam(true);
		satellitePOWController.SetActive(false);
		
		chasisCamSystem.transform.parent = pivotChasis;
		chasisCamSystem.transform.localPosition = Vector3.zero;
	}
	private void changeToSatellite(){
		cockpitPOWController.SetActive(false);
		cockpitCamSystem.SetActive(false);
		
		chasisCamSystem.transform.parent = pivotSatellite;
		chasisCamSystem.transform.eulerAngles = pivotSatellite.eulerAngles;
		chasisCamSystem.SetActive(true);
		originPosition = pivotChasis.transform.position;
		
		accumulatedTime = 0;
		enabled = true;
	}
	
	private void EnableCockpitCam(bool enable){
		cockpitCamSystem.gameObject.SetActive(enable);
		cockpitPOWController.SetActive(enable);
	}
	
	private void EnableChasisCam(bool enable){
		chasisCamSystem.gameObject.SetActive(enable);
	}
}
