using UnityEngine;
using UnityEngine.UI;

public class HUDTextController : MonoBehaviour {
	
	public Text[] text;
	
	public void Set( string message)
	{
		//Refresh time
		CancelInvoke ();
				
		// for each message container, set
		foreach( Text textObject in text )
		{
			textObject.text = message;
		}
	}
	
	public void Set( string message, int secondsToHide)
	{
		//Refresh time
		CancelInvoke ();
		
		// for each message container, set
		foreach( Text textObject in text )
		{
			textObject.text = message;
		}
		
		//Add time
		Invoke("Hide", secondsToHide);
		
	}
	
		
	public void Hide()
	{
		// for each message container, reset
		foreach( Text textObject in text )
		{
			textObject.text = string.Empty;
		}
	}
	
	public void ForceHide()
	{
		//Refresh time
		CancelInvoke ();
		
		// for each message container, reset
		foreach( Text textObject in text )
		{
			textObject.text = string.Empty;
		}
	}
}
