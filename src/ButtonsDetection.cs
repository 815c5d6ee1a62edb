/*
 * The scoreboard's gaze buttons: a RoomInteraction that checks the gaze each frame through the
 * OptionsPickerController on its own object. Each button collider carries a MenuOptionData whose
 * action on completion loads the next level, and the texts go to the stage's message controller.
 */
using UnityEngine;

public class ButtonsDetection : RoomInteraction
{
	private OptionsPickerController optionsPicker;

	void Start ()
	{
		optionsPicker = GetComponent<OptionsPickerController>();
	}

	public void SetMessagesController(GameMessagesController messagesController)
	{
		messageController = messagesController;
	}

	void Update ()
	{
		optionsPicker.CheckHit(this);
	}
}
