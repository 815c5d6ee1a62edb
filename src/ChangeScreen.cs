/*
 * Loads the scene named by newScreen when the action executes.
 */
using UnityEngine;

public class ChangeScreen : PC_Action
{
	public string newScreen;



	public override void Execute()
	{

		Application.LoadLevel(newScreen);
	}


}
