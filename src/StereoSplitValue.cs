/*
 * Steps the material's _EyeDistanceStep value up or down by 0.05 and writes the new value into the
 * text field.
 */
using UnityEngine;
using UnityEngine.UI;

public class StereoSplitValue : MonoBehaviour
{
	public Material mat;
	public Text tx;
	float initialValue = -0.39f;
	float step = 0.05f;

	public void Next()
	{
		mat.SetFloat("_EyeDistanceStep",mat.GetFloat("_EyeDistanceStep") + step);
		tx.text = mat.GetFloat("_EyeDistanceStep").ToString();
	}

	public void Previous()
	{
		mat.SetFloat("_EyeDistanceStep",mat.GetFloat("_EyeDistanceStep") - step);
		tx.text = mat.GetFloat("_EyeDistanceStep").ToString();
	}
}
