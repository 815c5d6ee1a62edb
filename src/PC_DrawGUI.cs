/*
 * Base component whose Activate and Desactivate switch per-frame updates on and off.
 */
using UnityEngine;

public class PC_DrawGUI : MonoBehaviour {
	public virtual void Draw()
	{
	}
	public void Activate()
	{
		enabled=true;
	}
	public void Desactivate()
	{
		enabled = false;
	}
}
