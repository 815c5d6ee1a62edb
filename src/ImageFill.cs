/*
 * Advances accumulatedTime from 0 to 1 over timeToFill seconds, clamps it at 1, fills the image
 * to it and then disables itself so that Update stops.
 */
using UnityEngine;
using UnityEngine.UI;

public class ImageFill : MonoBehaviour {

	public Image image;
	
	public int timeToFill;
	private float accumulatedTime;
	
	private float timeFactor;
	// Use this for initialization
	void Start () {
		timeFactor = 1f/timeToFill;
	}
	
	// Update is called once per frame
	void Update () {
		accumulatedTime += Time.deltaTime*timeFactor;
		if (accumulatedTime > 1){
			accumulatedTime = 1;
		}
		image.fillAmount = accumulatedTime;
		
		if (accumulatedTime == 1){
			enabled = false;
		}
	}
}
