/*
 * Runs when a gateway option is chosen and, by gatewayAction, moves the player to another room, to
 * another scene or out of the application. Execute first fires activateOnOptionSelected, then
 * opens doors and schedules the robot and player moves with Invoke. The player's movement
 * controller receives this object as its I_NotifyEvent. MovementFinished then runs
 * CompleteGatewayAction, which hides the old room, fades and loads newLevel, or quits.
 */
using UnityEngine;


public class GatewaySelected : PC_Action,I_NotifyEvent {

	public Type_GatewayAction gatewayAction;
	public string newLevel;
	public GetRoomReady reactivateActionsInRoom;
	public PC_ActionOption activateOnOptionSelected;
	public StepByStepAudioInteraction sbsAudioInteraction;
	public ColorTween colorTween;
	public ARIMovementController ariController;
	public PlayerMovementController playerMovementController;

	public Transform roboDestiny;
	public Transform playerDestiny;
	public DoorAnimation doorsAnimation;
	public DoorAnimation nextRoomDoorsAnimation;
	public float secondsToOpenNextDoor;
	public GameObject[] roomGOSToShow;
	public GameObject[] roomGOSToHide;

	public override void Execute ()
	{
	
		if(activateOnOptionSelected != null)
		{
			activateOnOptionSelected.Execute();
		}
		switch(gatewayAction)
		{
		case Type_GatewayAction.changeRoom:
			if(sbsAudioInteraction != null)
			{
				// Stops the room's step-by-step audio before the room is reset.
				sbsAudioInteraction.SetCanPlay(false);
			}
			reactivateActionsInRoom.ResetStatusBeforeShowingRoom();

			if(roomGOSToShow.Length >0)
			{
				foreach(GameObject go  in roomGOSToShow)
				{
					go.SetActive(true);
				}
			}

			doorsAnimation.OpenAutoClose();
			// The next room's doors open secondsToOpenNextDoor after the first set, through the
			// second-door variant.
			Invoke("OpenNextDoor",secondsToOpenNextDoor);

			if(ariController != null)
			{
				// The robot moves after 1 second and the player after 1.5 seconds, once the doors
				// have begun to open.
				Invoke("SetRoboDestiny",1.0f);
			}

			if(playerMovementController != null)
			{
				Invoke("SetPlayerDestiny",1.5f);
			}

			break;
		case Type_GatewayAction.changeRoomAndScreen:
			if(roomGOSToShow.Length >0)
			{
				foreach(GameObject go  in roomGOSToShow)
				{
					go.SetActive(true);
				}
			}
			doorsAnimation.OpenAutoClose();

			if(playerMovementController != null)
			{
				Invoke("SetPlayerDestiny",1.5f);
			}
			// For a scene change, the move to playerDestiny is issued again at 4 seconds.
			Invoke ("ToNextRoom",4.0f);

			break;

		case Type_GatewayAction.applicationQuit:
			Invoke ("ToNextRoom",4.0f);

			break;
		}

	}



	public void OpenNextDoor()
	{
		nextRoomDoorsAnimation.OpenAutoCloseAsSecondDoor();
	}

	public void ToNextRoom()
	{
		playerMovementController.Move(playerDestiny.position,playerDestiny.position,this);
	}


	public void CompleteGatewayAction()
	{
		switch(gatewayAction)
		{
		case Type_GatewayAction.changeRoom:
			
			// Hides the previous room only after the player arrives, then reactivates the new
			// room's actions.
			foreach(GameObject go  in roomGOSToHide)
			{
				go.SetActive(false);
			}
			reactivateActionsInRoom.Execute();
			break;
		case Type_GatewayAction.changeRoomAndScreen:

			colorTween.gameObject.SetActive(true);
			colorTween.Set(Color.white,2.0f);
			// Loads the level as the 2-second fade to white ends.
			Invoke("ChangeLevel",2.0f);
			break;

		case Type_GatewayAction.applicationQuit:
			
			Application.Quit();
			
			break;
		}
	}

	public void ChangeLevel()
	{
		Application.LoadLevel(newLevel);
	}

	public void SetPlayerDestiny()
	{
		playerMovementController.Move(playerDestiny.position,playerDestiny.position,this);
	}

	public void SetRoboDestiny()
	{
		ariController.SetDestiny(roboDestiny.transform.position,true,false);
	}



	public void MovementFinished()
	{
		CompleteGatewayAction();
	}

	public void OutOfBounds()
	{

	}
}
