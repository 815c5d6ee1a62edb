/*
 * Steps a shader float on the renderer's material up or down by 0.01 per call, starting from -0.6,
 * and prints the current value in the top-left corner.
 */
using UnityEngine;

public class MatOffsetModifier : MonoBehaviour {
    public Renderer rend;
    float currentOffset = -0.6f;

    public void EyeDistanceAdd() {
        currentOffset += 0.01f;
        rend.material.SetFloat("_EyeDistanceStep", currentOffset);
    }

    public void EyeDistanceSubstract() {
        currentOffset -= 0.01f;
        rend.material.SetFloat("_EyeDistanceStep", currentOffset);
    }

    void OnGUI() {
        GUI.Label(new Rect(0, 0, 200, 200), currentOffset.ToString());
    }
}
