/*
 * Enables wave colliders from saved progress and animates a set of rings with Bezier tweens. Reset
 * runs every ring with its own delay and plays one sound. Execute runs the rings again in reverse
 * order with the opposite flag.
 */
using UnityEngine;

public class WaveSelectorController : PC_ActionOption {


	public Color canBeSelected;
	public Color cantBeSelected;
	public GameObject[] forbiddenSign;
	public Collider[] wavesColliders;

	public AudioClip ringsMovementAudio;
	public TweenerPositionBezier[] ringsMovement;
	public float[] secondsToWaitBeforeMovement;





	void Awake()
	{
		for(int i=0;i<wavesColliders.Length;i++)
		{
			// Collider i is tied to stage key i+1, so the first collider reads key 1; a locked
			// wave keeps its sign and loses its collider.
			if(PlayerPrefs.GetInt(GameStats.basicTrainingStageUnlockSTR+(i+1).ToString(),0) == 1)
			{
				wavesColliders[i].enabled = true;
				forbiddenSign[i].SetActive(false);
			}else
			{
				wavesColliders[i].enabled = false;
			
			}
		}
	}

	/// <summary>
	/// Reset this instance.
	/// </summary>
	public override void Reset()
	{



		for(int i=0;i<ringsMovement.Length;i++)
		{
			ringsMovement[i].SetConfig(1.0f,false,Type_BezierConfig.endAnchor,Vector3.zero);
			ringsMovement[i].SetDelay(secondsToWaitBeforeMovement[i]);
			ringsMovement[i].Execute();
		}

		SoundCenter.PlayOneShoot(ringsMovementAudio);

	}
	/// <summary>
	/// Execute this instance.
	/// </summary>
	public override void Execute()
	{

		for(int i=0;i<ringsMovement.Length;i++)
		{
			//La posici—n a la que deben volver es la que tienen ahora.
			ringsMovement[ringsMovement.Length-i-1].SetConfig(1.0f,true,Type_BezierConfig.endAnchor,Vector3.zero);
			// Delays are taken in forward order, so with three rings, ring 2 waits delay 0 and
			// ring 0 waits delay 2.
			ringsMovement[ringsMovement.Length-i-1].SetDelay(secondsToWaitBeforeMovement[i]);
			ringsMovement[ringsMovement.Length-i-1].Execute();

		}


	}


}
