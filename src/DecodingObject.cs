/*
 * Base for anything the player decodes over time: Decode adds frame time scaled by playerMult and
 * calls the overridable DecodeCompleted once the total reaches secondsToDecode.
 */
using UnityEngine;


public class DecodingObject : MonoBehaviour 
{

	// PUBLICS ======================================================================

	public float decodingValue;												// els segons que porta decodificats la bomba
	public float secondsToDecode = 10;										// segons que es necessiarien per decodificar la cosa del tot	

	// =================================================================================
	
	public virtual void Awake () 
	{
	}

	public float GetCurrentDecodification()
	{
		// Progress under 0.1 s reads as zero; e.g. 5 of 10 s returns 0.5.
		if(decodingValue > 0.1f)
		{
			return decodingValue / secondsToDecode;
		}
		return 0;
	}
	
	public void Decode(float playerMult)
	{
		decodingValue += Time.deltaTime * playerMult;
		if(decodingValue >= secondsToDecode)
		{
			DecodeCompleted();
		}
		
	}

    public virtual void DecodeCompleted()
    {

    }
    
}
