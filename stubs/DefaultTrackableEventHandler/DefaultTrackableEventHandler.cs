// Stand-in for the AR marker tracker: the marker's event handler, told by the host when the camera sees or loses the marker (not the tracker's code).
using UnityEngine;

/*
 * For the host: SetMarkerFound(true) when the camera sees the marker, SetMarkerFound(false) when
 * it loses it. Found turns the renderers and colliders under the marker on, lost turns them off.
 * Nothing is seen when the scene starts.
 */
public class DefaultTrackableEventHandler : MonoBehaviour
{
	bool visible;

	void Start()
	{
		if (!visible)
			DisableChildrens();
	}

	public void SetMarkerFound(bool found)
	{
		visible = found;
		SetChildren(found);
	}

	public bool IsVisible()
	{
		return visible;
	}

	public void DisableChildrens()
	{
		SetChildren(false);
	}

	void SetChildren(bool on)
	{
		for (int i = 0; i < transform.childCount; i++)
		{
			Transform child = transform.GetChild(i);
			foreach (Renderer r in child.GetComponentsInChildren<Renderer>(true))
				r.enabled = on;
			foreach (Collider c in child.GetComponentsInChildren<Collider>(true))
				c.enabled = on;
		}
	}
}
