using UnityEngine;

public class CurveLensBright : MonoBehaviour
{
    /// <summary>
    /// If true, when instantiating this component, will be called automatically
    /// </summary>
    [Header("Auto Execute?")]
    public bool autostart;

    /// <summary>
    /// The flare whit the brightness to change
    /// </summary>
    [Header("Flare brightness target")]
    public LensFlare flare;

    /// <summary>
    /// Normalized brightness change curve
    /// </summary>
    [Header("Change Curve")]
    public AnimationCurve curve;

    /// <summary>
    /// Time to complete change
    /// </summary>
    [Header("Seconds to complete")]
    public float secondsToComplete;

    /// <summary>
    /// To avoid too much noticeable flares, can be scaled down
    /// </summary>
    [Header("Brighness multiplier")]
    public float flareMultiplier;

    /// <summary>
    /// Time minus delay accumulated
    /// </summary>
    float accumulatedTime = 0;

    /// <summary>
    /// Internal multiplier to avoid recalculations
    /// </summary>
    public float timeMultiplier;

    //
    /// UTILITY METHOD
    //
    void Awake()
    {
        timeMultiplier = 1.0f / secondsToComplete;

        if (!autostart)
            this.enabled = false;
    }

    void Start()
    {
        flare.brightness = curve.Evaluate(0) * flareMultiplier;
    }

    //
    /// PUBLIC METHODS
    //
    /// <summary>
    /// Call externaly instead of setting enabled to true manualy
    /// <summary>
    public void Execute()
    {
        accumulatedTime = 0;
        this.enabled = true;
    }

    //
    /// CORE METHODS
    //
    void Update()
    {
        accumulatedTime += Time.deltaTime * timeMultiplier;

        if (accumulatedTime >= 1.0f)
        {
            flare.brightness = curve.Evaluate(1.0f) * flareMultiplier;
            this.enabled = false;
        }
        else
        {
            flare.brightness = curve.Evaluate(accumulatedTime) * flareMultiplier;
        }
    }
}
