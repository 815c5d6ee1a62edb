// Stand-in for the Android native plugin: native dialogs kept open by id (not the plugin's code).

// The icon, the cancelable flag and the select-all flag are taken and not used: the phone shows no
// pictures, has no back key here, and the scripts ask for no select-all button.
public class AndroidDialogs
{
	public void showDialog(int id, string title, byte[] icon, string message, bool cancelable,
		string button1, string callback1, string gameObject)
	{
		AndroidDevice.Open(Alert(id, title, message, gameObject,
			new[] { button1 }, new[] { callback1 }));
	}

	public void showDialog(int id, string title, byte[] icon, string message, bool cancelable,
		string button1, string button2, string callback1, string callback2, string gameObject)
	{
		AndroidDevice.Open(Alert(id, title, message, gameObject,
			new[] { button1, button2 }, new[] { callback1, callback2 }));
	}

	public void showDialog(int id, string title, byte[] icon, string message, bool cancelable,
		string button1, string button2, string button3, string callback1, string callback2, string callback3,
		string gameObject)
	{
		AndroidDevice.Open(Alert(id, title, message, gameObject,
			new[] { button1, button2, button3 }, new[] { callback1, callback2, callback3 }));
	}

	// A list without buttons: a tapped item is reported to callback and closes it.
	public void showDialogItemsList(int id, string title, byte[] icon, string[] items, bool cancelable,
		string callback, string gameObject)
	{
		AndroidDevice.Dialog d = New(id, AndroidDevice.Kind.List, title, gameObject);
		d.items = (string[])items.Clone();
		d.itemCallback = callback;
		AndroidDevice.Open(d);
	}

	// Single selection, starting on the item at index selected; Ok reports the checked item.
	public void showDialogItemsSelect(int id, string title, byte[] icon, string[] items, int selected,
		bool showSelectAll, string okLabel, string cancelLabel, string okCallback, string cancelCallback,
		string gameObject)
	{
		AndroidDevice.Dialog d = Select(id, AndroidDevice.Kind.SingleSelect, title, items, gameObject,
			okLabel, cancelLabel, okCallback, cancelCallback);
		d.selected = selected;
		AndroidDevice.Open(d);
	}

	// Multiple selection, starting with the items flagged in selected; Ok reports the checked items.
	public void showDialogItemsSelect(int id, string title, byte[] icon, string[] items, bool[] selected,
		bool showSelectAll, string okLabel, string cancelLabel, string okCallback, string cancelCallback,
		string gameObject)
	{
		AndroidDevice.Dialog d = Select(id, AndroidDevice.Kind.MultiSelect, title, items, gameObject,
			okLabel, cancelLabel, okCallback, cancelCallback);
		d.itemChecked = (bool[])selected.Clone();
		AndroidDevice.Open(d);
	}

	// A progress below 0 makes a dialog with no known end.
	public void showDialogProgressBar(int id, string title, byte[] icon, string message, int max, int progress,
		bool cancelable, bool noButtons, string button1, string button2, string callback1, string callback2,
		string gameObject)
	{
		AndroidDevice.Dialog d = New(id, AndroidDevice.Kind.Progress, title, gameObject);
		d.message = message;
		d.max = max;
		d.progress = progress;
		if (!noButtons)
			AddButtons(d, new[] { button1, button2 }, new[] { callback1, callback2 });
		AndroidDevice.Open(d);
	}

	public bool dialogExists(int id)
	{
		return AndroidDevice.Exists(id);
	}

	public void updateProgress(int id, int progress)
	{
		AndroidDevice.SetProgress(id, progress);
	}

	public void dismiss(int id)
	{
		AndroidDevice.Close(id);
	}

	static AndroidDevice.Dialog New(int id, AndroidDevice.Kind kind, string title, string gameObject)
	{
		AndroidDevice.Dialog d = new AndroidDevice.Dialog();
		d.id = id;
		d.kind = kind;
		d.title = title;
		d.gameObject = gameObject;
		return d;
	}

	static AndroidDevice.Dialog Alert(int id, string title, string message, string gameObject,
		string[] labels, string[] callbacks)
	{
		AndroidDevice.Dialog d = New(id, AndroidDevice.Kind.Alert, title, gameObject);
		d.message = message;
		AddButtons(d, labels, callbacks);
		return d;
	}

	static AndroidDevice.Dialog Select(int id, AndroidDevice.Kind kind, string title, string[] items,
		string gameObject, string okLabel, string cancelLabel, string okCallback, string cancelCallback)
	{
		AndroidDevice.Dialog d = New(id, kind, title, gameObject);
		d.items = (string[])items.Clone();
		AddButtons(d, new[] { okLabel, cancelLabel }, new[] { okCallback, cancelCallback });
		return d;
	}

	static void AddButtons(AndroidDevice.Dialog d, string[] labels, string[] callbacks)
	{
		d.labels.AddRange(labels);
		d.callbacks.AddRange(callbacks);
	}
}
