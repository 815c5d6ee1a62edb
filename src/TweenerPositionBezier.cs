/*
 * Moves tfToMove along Bezier.Evaluate over origin, anchor and destiny, with progress growing
 * linearly in time. Awake captures the three positions and disables the component. SetConfig can
 * replace the points and the duration. Execute enables the component now or after delay, and
 * Update then advances progress from 0 to 1.
 */
using UnityEngine;

public class TweenerPositionBezier : PC_Action
{
    public Transform tfToMove;
    public Transform origin;
    public Transform destiny;
    public Transform anchor;
    public float delay;

    float accumulatedTime = 0;

    Vector3 originV3;
    Vector3 destinyV3;
    Vector3 anchorV3;

    /// <summary>
    /// Progress per second. The default of 1 makes an unconfigured move take one second.
    /// </summary>
    float timeMultiplier = 1.0f;

    void Awake()
    {
        originV3 = origin.position;
        destinyV3 = destiny.position;
        anchorV3 = anchor.position;

        this.enabled = false;
    }

	public void SetConfig(float seconds, bool swapOD, Type_BezierConfig typeBezier, Vector3 anchorPosition)
    {
        // A duration of 2 seconds gives 0.5, so progress reaches 1 after two seconds of frames.
        timeMultiplier = 1.0f / seconds;

        // swap para saber si buscamos la posición inicial hacia la final o viceversa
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
        // Other config types keep the anchor captured in Awake.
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

	public void SetDelay(float seconds)
    {
        this.delay = seconds;
    }

    public override void Execute()
    {
        // Progress resets on every call, so a second Execute restarts the move from the origin.
        accumulatedTime = 0;

        if (delay > 0.0f)
        {// llamamos a una ejecución retardada, en este caso llamamos a la función Delayedexecute tras delay segundos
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

    void Update()
    {
        accumulatedTime += Time.deltaTime * timeMultiplier;
        
        if ( accumulatedTime >= 1.0f )
        {
            // Snapping to destinyV3 keeps the last frame from overshooting once progress passes 1.
            tfToMove.position = destinyV3;
            this.enabled = false;
        }
        else
        {
            tfToMove.position = Bezier.Evaluate(originV3, anchorV3,  destinyV3, accumulatedTime);
        }
    }
}
