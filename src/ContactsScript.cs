/*
 * Starts a native contact read with the choices from the two toggles and returns at once. Later
 * the native side calls contactsLoaded by this object's name. That method parses the message,
 * loads the contacts from the file the message points to and lists them one per line in the text
 * field.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/**
 * This script demonstrates how to use the native contacts plugin.
 * We can choose to get phone numbers and/or emails.
 **/
public class ContactsScript : BaseBackScript
{
	public Text contacts;
	public Toggle readNumbers;
	public Toggle readEmails;
	
	// Load all the contacts!!
	public void LoadContacts()
	{
		AndroidBridge.ToastMessages().showToastMessage("Loading contacts...");
		contacts.text = "[Loading contacts...]";
		
		// The reply is sent to the method named by the string, on the object with this name, so
		// renaming either stops the callback from arriving.
		AndroidBridge.Contacts().readContacts(readNumbers.isOn, readEmails.isOn, gameObject.name, "contactsLoaded");
	}
	
	// When the contacts load, this method is called with the json file path callback.
	public void contactsLoaded(string strMsg)
	{
		AndroidBridge.ToastMessages().showToastMessage("contacts loaded!");
		AndroidToUnityMessage message = AndroidToUnityMessage.parseMessage(strMsg);
		
		//Lets read the json file (created by the AndroidContacts class) and parse the info
		List<Contact> contactList = AndroidContacts.readContactsFromJSONFile(message.body);
		// Clears the loading placeholder before the list is rebuilt line by line.
		contacts.text = string.Empty;
		foreach(Contact c in contactList)
		{
			contacts.text += c.ToString() + "\n";
		}
	}
}
