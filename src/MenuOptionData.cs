using UnityEngine;

public class MenuOptionData : MonoBehaviour
{
    [Header("Arigato Position Relative")]
    public Transform tfAriPositionPerCollider;

    /// <summary>
    /// Interface main text
    /// </summary>
    public string mainText;

    /// <summary>
    /// Interface secondary text
    /// </summary>
    public string secondaryText;

    /// <summary>
    /// Interface message for locked option
    /// </summary>
    public string lockedMessage;

    /// <summary>
    /// Estos son audios que se pueden configurar, dos son eventos al realizar acciones y el otro es siempre obligatorio
    /// </summary>
    public AudioClip soundOnOver;

    /// <summary>
    /// Estos son audios que se pueden configurar, dos son eventos al realizar acciones y el otro es siempre obligatorio
    /// </summary>
    public AudioClip soundOnUnselect;

    /// <summary>
    /// Acción que ocurre al retirarse de una opción
    /// </summary>
    public PC_Action actionOnUnselect;

    /// <summary>
    /// Acción al completar un selección opción
    /// </summary>
    public PC_Action actionOnCompletion;

    /// <summary>
    /// Acción al desbloquear una opción
    /// </summary>
    public PC_Action actionOnUnlock;

    /// <summary>
    /// When false, after having selected the current option z picker controller will not alow new selections
    /// </summary>
    public bool allowNewSelection;

    /// <summary>
    /// If allowNewSelections is true, how much time we have before doing the new selection
    /// </summary>
    public float secondsToAllowNewSelection = 0;

    [Tooltip("In the purchase overlay, has to be setted manually")]
    public bool unlockWithCredits = false;
    [Tooltip("In the purchase overlay, has to be setted manually")]
    public int unlockCreditsRequired;
    [Tooltip("In the purchase overlay, has to be setted manually")]
    public string unlockingSTR;
    [Tooltip("In the purchase overlay, has to be setted manually")]
    public bool notUseCountDown = false;
}
