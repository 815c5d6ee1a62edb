/*
 * Maps a button's configured action to the hologram controller: on powers the projector up, off
 * resets it and removes the hologram, and next and previous cycle through the catalogue.
 */
using UnityEngine;

public class HolographButtons : PC_Action {


	public enum Type_HoloButtonAction {on,off,next,previous};
	public Type_HoloButtonAction typeButton;

	public HolographController holoController;


	
	public override void Execute()
	{
		switch(typeButton)
		{
		case Type_HoloButtonAction.on:
			holoController.EnableHologram();
			break;
		case Type_HoloButtonAction.off:
			holoController.Reset();
			break;
		case Type_HoloButtonAction.next:
			holoController.Next();
			break;
		case Type_HoloButtonAction.previous:
			holoController.Previous();
			break;
		}
	}

}
