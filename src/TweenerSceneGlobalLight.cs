using UnityEngine;

public class TweenerSceneGlobalLight : PC_ActionOption 
{
    // External variable
    public Color initialLight;
    public Color finalLight;

    // Internal ones
    float accumulatedTime;
    float timeMultiplier;
    public float secondsToComplete; 

    public override void Reset()
    {
        initialLight = RenderSettings.ambientLight;
        accumulatedTime = 0;
        timeMultiplier = 1.0f / secondsToComplete;
        this.enabled = true;
    }
    
    /// <summary>
    /// Changes the final color of the scene global light, could be used between interpolation for instantaneous changes
    /// </summary>
    /// <param name="col">New Color.</param>
    public void SetFinalColor(Color col, float secondsToComplete)
    {
        finalLight = col;
        timeMultiplier = 1.0f / secondsToComplete;
    }

    void Update()
    {
        accumulatedTime += Time.deltaTime * timeMultiplier;
        
        if ( accumulatedTime >= 1.0f ) 
        {
            RenderSettings.ambientLight = finalLight;
            this.enabled = false;
        }
        else
        {
            RenderSettings.ambientLight = Color.Lerp(initialLight, finalLight, accumulatedTime);
        }
    }
}
