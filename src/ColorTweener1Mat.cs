/*
 * Fades a single material toward one of three level colors. ToColor sets the target level and
 * duration and enables the component, and Update blends the material until the normalized time
 * reaches 1, then disables itself.
 */
using UnityEngine;

public class ColorTweener1Mat : MonoBehaviour
{
    static public Vector3[] destinyColorLvl;
    static public Vector3 currentCol;
    int destiny;

    Material mat;
    protected float accumulatedTime;
    float timeMultiplier;

    void Awake()
    {
        // Disabled here so that no blending runs until ToColor turns it on.
        enabled = false;
    }

    void Start()
    {
        if (destinyColorLvl == null)
        {
            // This static three-entry cache is separate from the four-entry one, so only levels 0
            // to 2 are valid targets here.
            destinyColorLvl = new Vector3[3];
            for (int i = 0; i <= 2; ++i)
            {
                Color auxCol = OrbeStaticData.GetMaterialPerLevel(i).color;
                destinyColorLvl[i] = new Vector3(
                    auxCol.r,
                    auxCol.g,
                    auxCol.b);
            }
        }
    }

    public void SetMaterials(Material myMat)
    {
        mat = myMat;
    }

    public void ToColor(int destinyLevel, float seconds)
    {
        this.destiny = destinyLevel;
        accumulatedTime = 0;
        // With seconds of 2 the multiplier is 0.5, so the blend ends after about 2 seconds of
        // frame time.
        timeMultiplier = 1 / seconds;
        enabled = true;
    }

    void Update()
    {
        this.accumulatedTime += this.timeMultiplier * Time.deltaTime;

        if (accumulatedTime < 1)
        {
            currentCol = Vector3.Lerp(
                new Vector3(mat.color.r, mat.color.g, mat.color.b),
                destinyColorLvl[destiny],
                accumulatedTime);

            mat.color = new Color(currentCol.x, currentCol.y, currentCol.z);
        }
        else
        {
            enabled = false;
        }
    }
}
