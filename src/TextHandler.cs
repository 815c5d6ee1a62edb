/*
 * Wraps a UI Text so other scripts can set or read its string.
 */
using UnityEngine;
using UnityEngine.UI;

/**
 * Updates GUI text to draw a text.
**/
public class TextHandler : MonoBehaviour
{
	public Text text_;

	public void SetText(string text)
	{
		text_.text = text;
	}

	public string GetText()
	{
		return text_.text;
	}
}
