// Stand-in for the Android native plugin: reading the phone's contacts (not the plugin's code).
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

public class AndroidContacts
{
	// The phone writes the contacts, with the numbers and/or e-mails asked for, to a JSON file
	// and calls callback on the object named gameObject with "id|<path of that file>".
	public void readContacts(bool numbers, bool emails, string gameObject, string callback)
	{
		AndroidDevice.ReadContacts(numbers, emails, gameObject, callback);
	}

	// {"contacts":[{"id":..,"name":..,"phoneNumbers":[..],"emails":[..]}]}; a list left out of
	// the file stays null in the Contact.
	public static List<Contact> readContactsFromJSONFile(string path)
	{
		List<Contact> contacts = new List<Contact>();
		using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(path)))
		{
			foreach (JsonElement e in doc.RootElement.GetProperty("contacts").EnumerateArray())
			{
				Contact c = new Contact();
				c.id = e.GetProperty("id").GetString();
				c.name = e.GetProperty("name").GetString();
				c.phoneNumbers = ReadList(e, "phoneNumbers");
				c.emails = ReadList(e, "emails");
				contacts.Add(c);
			}
		}
		return contacts;
	}

	static List<string> ReadList(JsonElement contact, string key)
	{
		JsonElement array;
		if (!contact.TryGetProperty(key, out array))
			return null;
		List<string> list = new List<string>();
		foreach (JsonElement s in array.EnumerateArray())
			list.Add(s.GetString());
		return list;
	}
}
