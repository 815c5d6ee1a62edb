/*
 * Opens sample native dialogs through AndroidBridge.Dialogs and handles the presses they report
 * back. Each show call passes a dialog id, labels and the names of callback methods. The native
 * side later calls those methods on this object by game object name, with a message that
 * parseMessage splits into an id and a body. Most handlers show a toast and dismiss the dialog by
 * that id. The progress dialog is driven from here: updateProgress checks that it still exists,
 * raises the value and schedules itself again with Invoke until the value reaches max or a hide or
 * cancel press stops it.
 */
using System;
using UnityEngine;
/*
 * This script is used to demonstrate how to use the native dialogs plugin.
 * The plugin allows you to show native dialogs, for example alert dialogs and progress dialogs with predefined listeners.
 **/
public class DialogsScript : BaseBackScript
{
	public Texture2D iconTexture;
	private byte[] iconData;
	
	/// <summary>
	/// Items for the plain list dialog; the picked entry comes back in the message body.
	/// </summary>
	private string[] colors ={"Red", "Green", "Blue"};
	private string[] letters ={"A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "Ñ", "O", "P", "Q", "R", "S", "T", "U", "V", "W", "X", "Y", "Z"};
	private string[] numbers ={"One", "Two", "Three", "Four"};
	/// <summary>
	/// One flag per entry of numbers, in the same order, giving the checked state when the
	/// multi-select dialog opens: One and Three start checked.
	/// </summary>
	private bool[] numbersSelected = { true, false, true, false };
	
	/// <summary>
	/// Left at its default of 0, so all three button dialogs use the same id.
	/// </summary>
	private int alertDialogId;
	/// <summary>
	/// The list and selection dialogs also use this value, so they share id 1 with the progress
	/// dialog.
	/// </summary>
	private int progressDialogId = 1; //we can have several progressdialogs at the same time
	
	//progress dialog 
	private int max = 100;
	/// <summary>
	/// Starting value for the first run; updateProgress resets it to 0 after finishing, so later
	/// runs start empty.
	/// </summary>
	private int progress = 20;
	
	public void showDialog1Button()
	{	
		// Each callback string must name a public method of this script that takes one string; the
		// native side finds it through gameObject.name.
		AndroidBridge.Dialogs().showDialog(
		                  alertDialogId,               //dialog id
		                  "1 button",               //dialog title
		                  iconData,                 //dialog icon
		                  "1 button message",       //message
		                  false,                    //cancelable
		                  "Ok",                     //1s button label
		                  "OnOkPressed",            //callback in unity
		                  gameObject.name           //gameobject name (for callbacks)
		                 );
	}
	
	public void showDialog2Buttons()
	{	
		AndroidBridge.Dialogs().showDialog(
		                  alertDialogId,               	     //dialog id
		                  "2 button",                 		 //dialog title
		                  iconData,                    		 //dialog icon
		                  "2 button message",          		 //message
		                  false,                       		 //cancelable
		                  "Ok",                        		 //1s button label
		                  "Cancel",                    		 //2s button label
		                  "OnOkPressed",               		 //callback in unity
		                  "OnCancelPressed",           		 //callback in unity
		                  gameObject.name              		 //gameobject name (for callbacks)
		                 );
	}
	
	public void showDialog3Buttons()
	{	
		AndroidBridge.Dialogs().showDialog(
		                  alertDialogId,               	     //dialog id
		                  "3 button",                  		 //dialog title
		                  null,                    		     //dialog icon
		                  "3 button message (no icon)",      //message
		                  false,                       		 //cancelable
		                  "Ok",                        		 //1s button label
		                  "Cancel",                    		 //2s button label
		                  "Neutral",                   		 //3s button label
		                  "OnOkPressed",               		 //callback in unity
		                  "OnCancelPressed",          		 //callback in unity
		                  "OnNeutralPressed",          		 //callback in unity
		                  gameObject.name              		 //gameobject name (for callbacks)
		                 );
	}
	
	/// <summary>
	/// This dialog has no buttons, so a tapped item is reported to OnItemSelected, which only shows
	/// a toast and calls no dismiss.
	/// </summary>
	public void showDialogItemsList()
	{
		/**
		 * Show single selection dialog.
		 * This dialog just has a list of items and no buttons.
		**/
		AndroidBridge.Dialogs().showDialogItemsList(
			progressDialogId,     //dialog id
			"Select an item (no icon)",  //title
			null,               //icon
			colors,               //list of items to show
			true,                 //is cancelable
			"OnItemSelected",     //callback
			gameObject.name       //gameObject callback name
			);
	}
	
	/// <summary>
	/// Here the selection argument is an int index (0 preselects the first letter); the
	/// multi-selection call passes a bool array instead.
	/// </summary>
	public void showDialogItemsListSingleSelection()
	{
		/**
		 *  Show selection dialog with items to select.
		 *  You can select single or multiple selection (depending on the bool parameter).
		**/
		AndroidBridge.Dialogs().showDialogItemsSelect(
			progressDialogId,     //dialog id
			"Select an item",     //title
			iconData,             //icon
			letters,              //list of items to show
			0,                    //selected items by defalut (0 for single selection)
			false,                //show select all button if it's multiple selection (only for multiple selection)
			"Ok",                 //ok button label
			"Cancel",             //cancel button label
			"OnSingleSelectOkPressed",    //callback
			"OnSingleSelectCancelPressed",  //callback
			gameObject.name       //gameObject callback name
			);
	}
	
	/// <summary>
	/// Passes numbersSelected as the bool array, so several items can be checked; Ok reports the
	/// result to OnMultiSelectOkPressed.
	/// </summary>
	public void showDialogItemsListMultipleSelection()
	{
		/**
		 *  Show selection dialog with items to select.
		 *  You can select single or multiple selection (depending on the bool parameter).
		**/
		AndroidBridge.Dialogs().showDialogItemsSelect(
			progressDialogId,     //dialog id
			"Select item(s)",     //title
			iconData,             //icon
			numbers,              //list of items to show
			numbersSelected,      //defalut selected items (for multiple selection)
			false,                //show select all button if it's multiple selection (only for multiple selection)
			"Ok",                 //ok button label
			"Cancel",             //cancel button label
			"OnMultiSelectOkPressed",    //callback
			"OnMultiSelectCancelPressed",  //callback
			gameObject.name       //gameObject callback name
			);
	}
	
	/// <summary>
	/// Opens the dialog at the current progress value, with Hide and Cancel wired to the two
	/// progress handlers, then starts the update loop.
	/// </summary>
	public void showDialogProgressBar()
	{
		/**
		 * Shows a progress dialog. If progress value is < 0, it's an indeterminate dialog.
		 **/
		AndroidBridge.Dialogs().showDialogProgressBar(
			progressDialogId,                    //dialog id
			null,                                //dialog title
			iconData,                            //dialog icon
			"Dowloading...",                     //message
			max,                                 //max value of progress (ignored when creating an indeterminated dialog)
			progress,                            //initial progress value (put -1 if it's an inderminated dialog)
			false,                               //cancelable
			false,                               //no buttons (hiding the buttons wont be cancelable)
			"Hide",                              //1st button label (ignored if previous param is true)
			"Cancel",                            //2nd button label (ignored if previous param is true)
			"OnHidePressedProgressDialog",       //callback (ignored if previous param is true)
			"OnCancelPressedProgressDialog",     //callback (ignored if previous param is true)
			gameObject.name                      //unity gameobject name (for callbacks)
		);
		
		
		// Runs one step now; each later step is scheduled by updateProgress itself through Invoke.
		updateProgress();
	}
	
	
	/**
	 * Dialogs probably will needs to be updated dynamically after showing them. 
	 * For example a loading dialog, will has to update its progress periodically until finishing...
	 * 
	 * This method simulates a loading progress dialog. It is called until the progress is > max.
	 **/
    void updateProgress()
	{
		bool exists = false;
		
		// Checked on every step because the dialog may have been hidden or cancelled between
		// steps.
		exists = AndroidBridge.Dialogs().dialogExists(progressDialogId); //check if the dialog is not canceled or hidden
		
		// If the dialog is gone, the else branch keeps checking once a second instead of stopping;
		// the hide and cancel handlers call CancelInvoke to end that chain.
		if(exists)
		{
			
			// Random.Range with ints excludes the upper bound, so each step adds 1 to 19; from 20
			// it takes at least five steps to reach 100.
			progress += UnityEngine.Random.Range(1,20); //add progress
			// The value sent can pass max: for example, 95 plus 12 sends 107 before the check
			// below ends the loop.
			AndroidBridge.Dialogs().updateProgress(progressDialogId, progress);
			
			// Below max the next step is queued after 0.5 to 1 seconds; otherwise the dialog is
			// closed and progress is reset to 0 for the next run.
			if(progress < max)
				Invoke("updateProgress", UnityEngine.Random.Range(0.5f,1));
			else
			{
				AndroidBridge.Dialogs().dismiss(progressDialogId);
				AndroidBridge.ToastMessages().showToastMessage("Done!");
				progress = 0;
			}
		}else
		{
			//finished
			Invoke("updateProgress", 1); //update later (for going to main scene test)
		}
	}
    
    /**
	 * This method is called from the android native when the ok button is pressed.
	**/
	public void OnOkPressed(string strMsg)
	{
		// message.id is the id of the dialog that was pressed, so one handler serves every dialog
		// that names it and closes the right one.
		AndroidToUnityMessage message = AndroidToUnityMessage.parseMessage(strMsg);
		AndroidBridge.ToastMessages().showToastMessage("OK Pressed");
		AndroidBridge.Dialogs().dismiss(message.id);
	}
	
	/**
	 * This method is called from the android native when the cancel button is pressed.
	**/
	public void OnCancelPressed(string strMsg)
	{
		AndroidToUnityMessage message = AndroidToUnityMessage.parseMessage(strMsg);
		AndroidBridge.ToastMessages().showToastMessage("Cancel Pressed");
		AndroidBridge.Dialogs().dismiss(message.id);
	}
	
	/**
	 * This method is called from the android native when the neutral button is pressed.
	**/
	public void OnNeutralPressed(string strMsg)
	{
		AndroidToUnityMessage message = AndroidToUnityMessage.parseMessage(strMsg);
		AndroidBridge.ToastMessages().showToastMessage("Neutral Pressed");
		AndroidBridge.Dialogs().dismiss(message.id);
	}
	
	public void OnItemSelected(string strMsg)
	{
		AndroidToUnityMessage message = AndroidToUnityMessage.parseMessage(strMsg);
		AndroidBridge.ToastMessages().showToastMessage("Item selected: " + message.body);
	}
	
	/// <summary>
	/// Same flow as OnOkPressed, but the toast also shows message.body, the selection returned by
	/// the dialog.
	/// </summary>
	public void OnSingleSelectOkPressed(string strMsg)
	{
		AndroidToUnityMessage message = AndroidToUnityMessage.parseMessage(strMsg);
		AndroidBridge.ToastMessages().showToastMessage("Item selected: " + message.body);
		AndroidBridge.Dialogs().dismiss(message.id);
	}
	
	public void OnSingleSelectCancelPressed(string strMsg)
	{
		AndroidToUnityMessage message = AndroidToUnityMessage.parseMessage(strMsg);
		AndroidBridge.ToastMessages().showToastMessage("Cancel single");
		AndroidBridge.Dialogs().dismiss(message.id);
	}
	
	public void OnMultiSelectOkPressed(string strMsg)
	{
		AndroidToUnityMessage message = AndroidToUnityMessage.parseMessage(strMsg);
		AndroidBridge.ToastMessages().showToastMessage("Item selected: " + message.body);
		AndroidBridge.Dialogs().dismiss(message.id);
	}
	
	public void OnMultiSelectCancelPressed(string strMsg)
	{
		AndroidToUnityMessage message = AndroidToUnityMessage.parseMessage(strMsg);
		AndroidBridge.ToastMessages().showToastMessage("Cancel Multi");
		AndroidBridge.Dialogs().dismiss(message.id);
	}
	
	public void OnHidePressedProgressDialog(string strMsg)
	{
		// Cancels any queued updateProgress step first; otherwise the polling chain would keep
		// running after the dialog is dismissed.
		CancelInvoke("updateProgress");
		AndroidToUnityMessage message = AndroidToUnityMessage.parseMessage(strMsg);
		AndroidBridge.ToastMessages().showToastMessage("Progress Hide Pressed: " + message.id);
		AndroidBridge.Dialogs().dismiss(message.id);
	}
	
	public void OnCancelPressedProgressDialog(string strMsg)
	{
		// As in the hide handler, the queued step is cancelled first so the loop stops.
		CancelInvoke("updateProgress");
		AndroidToUnityMessage message = AndroidToUnityMessage.parseMessage(strMsg);
		AndroidBridge.ToastMessages().showToastMessage("Progress Cancel Pressed: " + message.id);
		AndroidBridge.Dialogs().dismiss(message.id);
	}
}
