/*
 * Pulses a material's emissive power between 0 and intensity, where each rise or fall takes
 * secondsToComplete, for example 2 s up then 2 s down.
 */
using UnityEngine;

public class intermitentLight : MonoBehaviour
{
    public Material mat;
    public float intensity;
    public float secondsToComplete;
    float accumulatedTime = 0;
    float timeMultiplier = 3;

    void Start()
    {
        timeMultiplier = 1 / secondsToComplete;
        mat.SetFloat("_EmissivePower", 0);
    }

    void Update()
    {
        mat.SetFloat(
            "_EmissivePower",
            (Mathf.PingPong(Time.time * timeMultiplier, 1) * intensity));
    }
}
