/*
 * Swaps panels in a single call: shows panelToShow and hides panelToHide.
 */
using UnityEngine;

public class ChangePanel : MonoBehaviour {
	
	public GameObject panelToShow;
	public GameObject panelToHide;
	
	public void ChangePanelVisible()
	{
		panelToShow.SetActive(true);
		panelToHide.SetActive(false);
	}
}
