/*
 * Keeps a HUD marker on the screen point of the last item marked, for as long as that item
 * exists and is in front of the camera. Enabled only while it has an item to follow.
 */
using UnityEngine;

public class GUI3DPositionMarker : MonoBehaviour
{
	public Camera cam;
	public Transform marker;

	private Transform item;

	void Awake()
	{
		marker.gameObject.SetActive(false);
		enabled = false;
	}

	public void mark3dItem(Transform itemToMark)
	{
		item = itemToMark;
		enabled = true;
	}

	void Update()
	{
		if(item == null)
		{
			marker.gameObject.SetActive(false);
			enabled = false;
		}
		else
		{
			Vector3 screenPoint = cam.WorldToScreenPoint(item.position);
			marker.gameObject.SetActive(screenPoint.z > 0);
			marker.position = new Vector3(screenPoint.x, screenPoint.y, 0);
		}
	}
}
