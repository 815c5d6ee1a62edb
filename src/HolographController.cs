/*
 * Drives a hologram projector: powering up scales a light beam from flat to full height, then
 * shows the hologram at currentIndex. An entry appears as its prefab from Resources when its
 * PlayerPrefs unlock key equals 1. Otherwise it appears as a locked placeholder carrying its name,
 * unlock key and credit cost. Next and Previous wrap the index, play the disappear animation and
 * load the new entry one second later, ignoring input until it loads. Reset turns everything off
 * and also runs on Awake.
 */
using UnityEngine;

public class HolographController : PC_ActionOption {

	public Transform lightTransform;
	public UnityEngine.UI.Image leftIcon;
	public UnityEngine.UI.Image rightIcon;
	public LightEffect lightEffect;
	public HologramAnimator hologramAnimator;

	/// <summary>
	/// hologramNames, hologramDisplayNames and creditsToUnlock are indexed in parallel by
	/// currentIndex; the unlock key is holoUnlockedBaseSTR followed by that index.
	/// </summary>
	public string[] hologramNames;
	public string[] hologramDisplayNames;
	public string hologramProhibited;

	public string holoUnlockedBaseSTR;
	public int[] creditsToUnlock;

	public AudioClip soundOnUnlock;
	public AudioClip soundTurnON;

	public float secondsBetweenChanges;

	private GameObject lastHologram;

	private float accumulatedTime;
	/// <summary>
	/// Four units per second, so the power-up lasts 0.25 seconds.
	/// </summary>
	float timeMultiplier =4.0f;

	private Vector3 initialSize;
	private Vector3 destinySize;
	private bool working;
	private bool canChange;
	private int currentIndex;

	private GameObject hologramCreated;

	public void Awake()
	{
		Reset ();

	}

	public override void Reset()
	{
		canChange = true;
		working = false;
		currentIndex = 0;
		if(hologramCreated)
		{
			Destroy(hologramCreated);
		}
		lightEffect.enabled = false;
		hologramAnimator.enabled = false;
		lightTransform.localScale = new Vector3(1.0f,0.0f,1.0f);
		hologramAnimator.Reset();
		// Disabled so Update runs only during a power-up.
		this.enabled = false;
	}
	
	// Use this for initialization
	public void Start () {
	
	}
	

	public void EnableHologram()
	{
		SoundCenter.PlayOneShoot(soundTurnON);
		accumulatedTime = 0.0f;
		lightEffect.enabled = true;
		initialSize = new Vector3(1,0,1);
		destinySize = Vector3.one;
		this.enabled = true;

	}

	void Update()
	{
		accumulatedTime += Time.deltaTime*timeMultiplier;

		if(accumulatedTime >=1)
		{
			working = true;
			hologramAnimator.enabled = true;
			lightTransform.localScale = destinySize;
			leftIcon.SetAllDirty();
			rightIcon.SetAllDirty();
			LoadHologram();
			this.enabled =false;
		}else
		{
			lightTransform.localScale = Vector3.Lerp(initialSize,destinySize,accumulatedTime);
		}

	}

	public void Next()
	{
		if(working && canChange)
		{

			// With 3 holograms, index 2 wraps to 0; Previous likewise wraps 0 back to 2.
			currentIndex = (currentIndex+1) %hologramNames.Length;

			hologramAnimator.Dissappear();
			Invoke("LoadHologram",1.0f);
			// canChange stays false until the delayed LoadHologram runs, so rapid presses are
			// ignored.
			canChange = false;
		}

	}

	public void Previous()
	{
		if(working && canChange)
		{

			currentIndex --;

			if(currentIndex <0)
			{
				currentIndex = hologramNames.Length-1;
			}
			hologramAnimator.Dissappear();
			Invoke("LoadHologram",1.0f);

			canChange = false;
		}

	}

	public void HologramUnlocked()
	{
		SoundCenter.PlayOneShoot(soundOnUnlock);
		hologramAnimator.Dissappear();
		Invoke("LoadHologram",1.0f);

		// The achievement needs the keys for indices 0, 1 and 2 all set to 1.
		if(PlayerPrefs.GetInt(holoUnlockedBaseSTR+"0") == 1 && PlayerPrefs.GetInt(holoUnlockedBaseSTR+"1") == 1 && PlayerPrefs.GetInt(holoUnlockedBaseSTR+"2") == 1)
		{
			GPGManager.UnlockAchievement(Type_Achievements.BookWorm);
		}
	}


	public void LoadHologram()
	{
		// A LoadHologram still pending after Reset does nothing, since Reset clears working.
		if(working)
		{
			canChange = true;
			
			Vector3 lastAngle = Vector3.zero;

			if(hologramCreated)
			{
				// Keeps the old hologram's rotation so the replacement appears at the same angle.
				lastAngle = hologramCreated.transform.eulerAngles;
				Destroy(hologramCreated);
			}

			if(PlayerPrefs.GetInt(holoUnlockedBaseSTR+currentIndex.ToString(),0) ==1)
			{
				hologramCreated = Instantiate(Resources.Load<GameObject>(hologramNames[currentIndex])) as GameObject;

				hologramCreated.transform.parent = this.transform;
				hologramCreated.transform.localPosition = Vector3.zero;
				hologramAnimator.Appear();

			}else
			{
				// The locked prefab must carry MenuOptionData and HologramActionOnCompletion; this
				// controller is handed to the latter.
				hologramCreated = Instantiate(Resources.Load<GameObject>(hologramProhibited)) as GameObject;
				hologramCreated.transform.parent = this.transform;
				hologramCreated.transform.localPosition = Vector3.zero;
				hologramCreated.GetComponent<MenuOptionData>().mainText = hologramDisplayNames[currentIndex];
				hologramCreated.GetComponent<MenuOptionData>().unlockingSTR = holoUnlockedBaseSTR+currentIndex.ToString();
				hologramCreated.GetComponent<MenuOptionData>().unlockCreditsRequired = creditsToUnlock[currentIndex];
				hologramCreated.GetComponent<HologramActionOnCompletion>().SetHologramController(this);
				hologramAnimator.Appear();
			}
			hologramCreated.transform.eulerAngles = lastAngle;

		}

	}


}
