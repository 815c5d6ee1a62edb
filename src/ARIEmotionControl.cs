/*
 * Shows one of several configured faces on a UI text: the emotion's integer value indexes parallel
 * arrays of face text, a 0 or 90 degree Z rotation, and line spacing.
 */
using UnityEngine;
using UnityEngine.UI;

public class ARIEmotionControl : MonoBehaviour {

	public UnityEngine.UI.Text ARIFace;
	public string[] faceText;
	public bool[] rotationZ;
	public float[] lineSpacing;
	
	Quaternion qt = new Quaternion();
	Quaternion qt90 = new Quaternion();

	void Awake()
	{
		qt.eulerAngles = new Vector3(0f, 0f, 0f);
		qt90.eulerAngles = new Vector3(0f, 0f, 90f);
	}

	public void SetFaceEmotion(Type_ARIFaceEmotion typeEmotion)
	{
		// Each of the three arrays needs an entry at this index.
		int te = (int) typeEmotion;
		ARIFace.text = faceText[te];
		if(rotationZ[te])
		{
			ARIFace.rectTransform.localRotation = qt90;
		}
		else
		{
			ARIFace.rectTransform.localRotation = qt;
		}
		
		ARIFace.lineSpacing = lineSpacing[te];
	}

}
