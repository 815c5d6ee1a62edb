/*
 * Turns on-screen button presses into bullet choices. GUIDrawer receives this object in Awake,
 * then on each click passes the button index to ItemPressed, which selects that bullet type.
 */
using UnityEngine;

public class GUIActions : MonoBehaviour, I_2DAction {
	
	public GUIDrawer GUIDrawerScript;
	
	public TurningHeadControl turnHeadScript;
	
	void Awake(){
		GUIDrawerScript.SetActions(this);
	}
	
	public Type_2DGUIItemResult ItemPressed (int index)
	{
		switch (index){
		case 0:
			turnHeadScript.SetCurrentBulletType(0);
			break;
		case 1:
			turnHeadScript.SetCurrentBulletType(1);
			break;
		case 2:
			turnHeadScript.SetCurrentBulletType(2);
			break;
		case 3:
			turnHeadScript.SetCurrentBulletType(3);
			break;
		}

		return Type_2DGUIItemResult.none;
	}

}
