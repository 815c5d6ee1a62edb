/*
 * Base for tween actions that compute an offset for a time value. It reports its end to a
 * registered listener and can remove itself from its object.
 */
using UnityEngine;

public class PC_TweenAction : MonoBehaviour {
	public I_TweenActionListener twUser;
	public bool destroyOnEnd;

	public void NotifyMeEnd(I_TweenActionListener tu)
	{
		twUser=tu;
	}
	public virtual void SetConfig(int typeMovement,float movMultiplier,Vector3 dir)
	{
	}
	public virtual Vector3 Evaluate(float at)
	{
		return Vector3.zero;
	}
	public virtual void ObtainInitialData (Transform tf){}

	public  void NotifyEnd(float exceedTime)
	{
		// Requires a listener registered through NotifyMeEnd; exceedTime is forwarded unchanged.
		twUser.TweenActionEnd(exceedTime);
	}
	public void DestroyTweenAction()
	{
		// Destroys only this component, not its game object.
		Destroy(this);
	}
}
