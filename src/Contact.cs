/*
 * Holds one phone contact as read from the contacts JSON file: a name, an id and lists of phone
 * numbers and e-mails. ToString prints all of it on one line.
 */
using System.Collections.Generic;
using UnityEngine.UI;
/**
 * This plugin provides a simple interface to read the phone contacts.
 * You can define if you want to read the phone numbers and/or the emails.
 * To load the data in unity we use a json file. For each contacts you get:
 * - id (unique)
 * - name
 * - phone numbers list
 * - emails list
 **/
public class Contact
{
	public string name;
	public string id; //unique id
	public List<string> phoneNumbers;
	public List<string> emails;
	
	public Contact()
	{
		
	}
	
	public override string ToString()
	{
		// Each list is joined with spaces, and a null list prints as an empty section between the
		// slashes.
		return id + ": " + name + " / " + ArraysUtils.arrayToString(phoneNumbers) + " / " + ArraysUtils.arrayToString(emails);
	}
}
