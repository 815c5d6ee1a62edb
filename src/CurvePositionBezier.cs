using UnityEngine;

public class CurvePositionBezier : PC_Action
{
    /// <summary>
    /// The gameObject to move, usualy 'this.transform'
    /// </summary>
    [Header("Thransform to move")]
    public Transform tfToMove;

    /// <summary>
    /// Start point
    /// </summary>
    [Header("Origin TransformS")]
    public Transform origin;

    /// <summary>
    /// End point
    /// </summary>
    [Header("Destiny Transform")]
    public Transform destiny;

    /// <summary>
    /// The fixed variable
    /// </summary>
    [Header("Anchor Transform")]
    public Transform anchor;

    /// <summary>
    /// Delay from called, 0 = next frame
    /// </summary>
    [Header("Will wait this amount from beginning")]
    public float delay;

    /// <summary>
    /// Curve that defines the interpolation
    /// </summary>
    [Header("Movement change curve")]
    public AnimationCurve curve;

    /// <summary>
    /// Time minus delay accumulated
    /// </summary>
    float accumulatedTime = 0;

    /// <summary>
    /// Start position
    /// </summary>
    Vector3 originV3;

    /// <summary>
    /// End position
    /// </summary>
    Vector3 destinyV3;

    /// <summary>
    /// Fixed point position
    /// </summary>
    Vector3 anchorV3;

    /// <summary>
    /// Internal multiplier to avoid recalculations
    /// </summary>
    float timeMultiplier = 1.0f;

    //
    /// UTILITY METHOD
    //
    void Awake()
    {
        originV3 = origin.position;
        destinyV3 = destiny.position;
        anchorV3 = anchor.position;

        this.enabled = false;
    }

    /// <summary>
    /// Should be called right after instantiation
    /// </summary>
    /// <param name="seconds">Seconds to complete</param>
    /// <param name="swapOD">True if we want to swap origin and destiny points</param>
    /// <param name="typeBezier">Bezier configuration type</param>
	public void SetConfig(float seconds, bool swapOD, Type_BezierConfig typeBezier, Vector3 anchorPosition)
    {
        timeMultiplier = 1.0f / seconds;

        // swap?
        if (swapOD)
        {
            originV3 = destiny.position;
            destinyV3 = origin.position;
        }
        else
        {
            originV3 = origin.position;
            destinyV3 = destiny.position;
        }

        if (typeBezier == Type_BezierConfig.asInParameterAnchor)
            anchorV3 = anchorPosition;
    }
    public void SetConfig(float seconds, bool swapOD, Vector3 or, Vector3 dest, Vector3 anch)
    {
        timeMultiplier = 1.0f / seconds;

        originV3 = or;
        destinyV3 = dest;
        anchorV3 = anch;
    }

    /// <summary>
    /// Sets delay
    /// </summary>
    /// <param name="seconds">Seconds.</param>
	public void SetDelay(float seconds)
    {
        this.delay = seconds;
    }

    //
    /// PUBLIC METHODS
    //
    /// <summary>
    /// Call externaly instead of setting enabled to true manualy
    /// <summary>
    /// 
    public override void Execute()
    {
        accumulatedTime = 0;

        if (delay > 0.0f)
        {// call function with delay
            Invoke("DelayedExecute", delay);
        }
        else
        {
            this.enabled = true;
        }
    }

    void DelayedExecute()
    {
        this.enabled = true;
    }

    //
    /// CORE METHODS
    //
    void Update()
    {
        accumulatedTime += Time.deltaTime * timeMultiplier;

        if ( accumulatedTime >= 1.0f )
        {
            tfToMove.position = destinyV3;
            this.enabled = false;
        }
        else
        {
            tfToMove.position = Bezier.Evaluate(originV3, anchorV3,  destinyV3, curve.Evaluate(accumulatedTime));
        }
    }
}
