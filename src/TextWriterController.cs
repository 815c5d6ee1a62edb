/*
 * Types a message letter by letter into every linked Text, with a blinking cursor. Two
 * self-rescheduling Invoke chains, NextLetter and CursorBlink, run side by side and both write
 * currentText plus currentCursor. Both chains start after delay, and SetNewMessage cancels and
 * restarts them for a new message.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextWriterController : MonoBehaviour {

    [Header("Text to be shown")]
    public string textToWrite;

    [Header("Interface element to show the text")]
    public Text[] textField;

    [Header("New letter delay in seconds")]
    public float secondsBetweenLetters;

    [Header("Time in seconds between cursor switch on/off")]
    public float secondsBetweenCursorBlinks;

    [Header("Delay in seconds to start writting")]
    public float delay;

    bool cursorOn;

    int currentLetterIndex;

    public bool letCursorStay;

    // Cursor chars

    [Header("Cursor when is on")]
    public string cursorOnSimbol = "_";
    [Header("Cursor when is off")]
    public string cursorOffSimbol = string.Empty;

    // String vars
    string currentCursor = string.Empty;
    string currentText = string.Empty;

    // Use this for initialization
    void Start()
    {
        Invoke("DelayCompleted", delay);
        // Invoke still fires while the component is disabled, so both chains run regardless.
        this.enabled = false;
    }

    void DelayCompleted()
    {
        CursorBlink();
        NextLetter();
        
        this.enabled = true;
    }

    public void SetNewMessage(string msg, bool cursorStay)
    {
        foreach (Text t in textField)
            t.CrossFadeAlpha(1.0f, 0.01f, true);

        // Stops both pending chains first, so restarting them does not double the typing or blink
        // rate.
        CancelInvoke();
        textToWrite = msg;
        currentLetterIndex = 0;
        letCursorStay = cursorStay;
        CursorBlink();
        NextLetter();
    }

    public void NextLetter()
    {
        // Advances one letter per call. For "HI" the texts show "H" plus the cursor, then "HI". An
        // empty message ends on the first call.
        if (currentLetterIndex < textToWrite.Length)
            currentLetterIndex++;

        currentText = textToWrite.Substring(0, currentLetterIndex);
		foreach (Text t in textField)
			t.text = currentText + currentCursor;

        if (currentLetterIndex >= textToWrite.Length)
        {// termina de escribir
			foreach (Text t in textField)
				t.text = currentText;
            if (!letCursorStay)
            {// dejamos de llamar a la función si no es cursor se queda
                // CancelInvoke also stops the CursorBlink chain, which leaves the text without a
                // cursor. When letCursorStay is true, blinking continues after the full text is
                // shown.
                CancelInvoke();
            }

        }
        else
        { // todavia no...
            Invoke("NextLetter", secondsBetweenLetters);
        }

    }

    public void CursorBlink()
    {
        if (cursorOn)
        {// estaba encendido, ponemos cursor off
            currentCursor = cursorOffSimbol;
        }
        else
        {// estaba apagado, ponemos cursor on
            currentCursor = cursorOnSimbol;
        }
		foreach (Text t in textField)
			t.text = currentText + currentCursor;

        // Toggled after writing, so the first call, starting from the default false, shows
        // cursorOnSimbol.
        cursorOn = !cursorOn;

        Invoke("CursorBlink", secondsBetweenCursorBlinks);
    }
}
