/*
 * One button of the entertainment items toolbar: shows the item's icon and, while the item is
 * locked, a lock mark. Pressing it reports the item's index to the program control.
 */
using UnityEngine;
using UnityEngine.UI;

public class EntertainmentItemsToolbar : MonoBehaviour
{
	public Image icon;
	public GameObject lockMark;

	private IReceiveButtonEvent programControl;
	private int index;

	public void SetProgramControl(IReceiveButtonEvent control)
	{
		programControl = control;
	}

	public void SetIndex(int ind)
	{
		index = ind;
	}

	public void SetSprite(Sprite sprite)
	{
		icon.sprite = sprite;
	}

	public void ButtonPressed()
	{
		programControl.ItemSelected(index);
	}

	public void Lock()
	{
		lockMark.SetActive(true);
	}

	public void Unlock()
	{
		lockMark.SetActive(false);
	}
}
