/*
 * Drives the prologue as a chain of timed Invoke calls. Awake schedules the opening audio, the
 * picker polling and the text fade. Once polling is on, the first hit from the options picker
 * starts the flare sequence: nine ships, three staggered lens hits, a white fade, a final typed
 * message, a PlayerPrefs flag and a scene change.
 */
using UnityEngine;
using UnityEngine.UI;

public class PrologueController : MonoBehaviour
{
    [Header("Writter text Controller")]
    public TextWriterController textWritter;

    [Header("Color Tween")]
    public ColorTween bgToWhite;

    [Header("Options Picker Controller")]
    public OptionsPickerController optionsPicker;

    [Header("AudioClip to play when Start Recording")]
    public AudioClip audioRecordStart;

    [Header("AudioClip to play when End Recording")]
    public AudioClip audioRecordEnd;

    [Header("AudioClip to play when Lenz flare")]
    public AudioClip flareAudio;

    [Header("Position of the camera flare from source")]
    public Transform flarePosition;

    [Header("LenzFlare controller")]
    public CurveLensBright lensController;

    [Header("Time to show the lense brightness in seconds")]
    public float secondsToActivate;

    [Header("Change Level controller Component")]
    public ChangeScreen changeLevel;

    [Header("Spaces Ships Prefab")]
    public GameObject spaceshipsPrefab;

    [Header("Start positions for ships")]
    public Transform[] origins;

    [Header("Anchor positions for ships")]
    public Transform[] anchors;

    [Header("Destiny positions for ships")]
    public Transform[] destinies;

    [Header("Seconds to complete the movements positions for ships")]
    public float[] secondsToComplete;

    [Header("Seconds to complete the flare hits for ships")]
    public float[] secondsToFlareHit;

    [Header("LenzFlare controllers for ships")]
    public CurveLensBright[] lensControllers;

    [Header("Seconds to complete the flare hits")]
    public float secondsToLoadMainGame;

    [Header("Interface Texts from Main Game")]
    public Text[] textFields;

    bool earthFound;

    //
    /// UTILITY METHOD
    //
    void Awake()
    {
        // Each delay counts from Awake, not from the previous call: audio at 3 s, polling at 6 s
        // and text fade at 12 s.
        Invoke("PlayWriteAudio", 3.0f);
        Invoke("HideText", 12.0f);
        Invoke("StartLookControl", 6.0f);

        // Disabled so Update does not poll the picker before StartLookControl runs.
        this.enabled = false;
    }

    void PlayWriteAudio()
    {
        audio.PlayOneShot(audioRecordStart);
    }

    void HideText()
    {
        // Fades each text to transparent over 2 seconds, ignoring Time.timeScale. LoadMainGame
        // reuses this method.
        foreach (Text t in textFields)
            t.CrossFadeAlpha(0.0f, 2.0f, true);
    }

    void StartLookControl()
    {
        this.enabled = true;
    }

    void Start()
    {
    }

	void ActivateBigLensEffect() 
	{
		audio.PlayOneShot(flareAudio);

		lensController.Execute();

		// 9 ships, 3 per path
		for (int i = 0; i < 9; i++)
		{
			// Every ship spawns at the flare, but SetConfig then replaces its path. So origins,
			// anchors, destinies and secondsToComplete each need at least nine entries.
			GameObject goTmp = (GameObject)Instantiate(spaceshipsPrefab, flarePosition.position, Quaternion.identity);
			CurvePositionBezier tmpC = goTmp.GetComponent<CurvePositionBezier>();
			tmpC.SetConfig(secondsToComplete[i], false, origins[i].position, destinies[i].position, anchors[i].position);
			tmpC.Execute();
		}

		// animacion lenz para cada grupo de naves...
		Invoke("ShowHit01", secondsToFlareHit[0]);
		// secondsToFlareHit and lensControllers need at least three entries each. These delays
		// count from this call, while the ships are already moving.
		Invoke("ShowHit02", secondsToFlareHit[1]);
		Invoke("ShowHit03", secondsToFlareHit[2]);

		// The ending runs from here: a 1.5 s fade, then the message, then the load 5 s later. With
		// secondsToLoadMainGame at 10, the scene changes 16.5 s after the hit.
		Invoke("ToWhiteBG", secondsToLoadMainGame);
	}

	void ShowHit01()
	{
		lensControllers [0].Execute ();
	}
	void ShowHit02()
	{
		lensControllers [1].Execute ();
	}
	void ShowHit03()
	{
		lensControllers [2].Execute ();
	}

	public void ToWhiteBG()
	{
		bgToWhite.Set(Color.white, 1.5f);
		Invoke("FinalMessage", 1.5f);
	}

	public void FinalMessage()
	{
		audio.PlayOneShot(audioRecordEnd);
		textWritter.SetNewMessage("27 YEARS LATER", true);
		Invoke("LoadMainGame", 5.0f);
	}
	
	public void LoadMainGame()
	{
		HideText();
		PlayerPrefs.SetInt("PrologueCompleted", 1);
		changeLevel.Execute();
	}

    //
    /// CORE METHODS
    //
    void Update()
    {
        // earthFound is set after the first hit, so the ships and invokes are started only once.
        if (!earthFound && optionsPicker.CheckHit())
        {
            ActivateBigLensEffect();
            earthFound = true;
        }
    }

}
