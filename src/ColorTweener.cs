/*
 * Fades the color of a group of materials toward one of four level colors over a given time.
 * ToColor sets the target and enables the component, and Update blends every material each frame,
 * then disables itself once the normalized time reaches 1. SetMaterials must be called before the
 * first Update that runs.
 */
using UnityEngine;

public class ColorTweener : MonoBehaviour
{
    static public Vector3[] destinyColorLvl;
    static public Vector3 currentCol;
    int destiny;

    Material[] mat;
    protected float accumulatedTime;
    float timeMultiplier;

    void Start()
    {
        // The level colors are cached once in a static array shared by every instance, so
        // OrbeStaticData's materials must already be loaded when the first Start runs.
        if (destinyColorLvl == null)
        {
            destinyColorLvl = new Vector3[4];
            for (int i = 0; i <= 3; ++i)
            {
                Color auxCol = OrbeStaticData.GetMaterialPerLevel(i).color;
                destinyColorLvl[i] = new Vector3(
                    auxCol.r,
                    auxCol.g,
                    auxCol.b);
            }
        }
        enabled = false;
    }

    public void SetMaterials(Material[] mats)
    {
        mat = mats;
    }

    public void ToColor(int destinyLevel, float seconds)
    {
        this.destiny = destinyLevel;
        accumulatedTime = 0;
        timeMultiplier = 1 / seconds;
        enabled = true;
    }




    void Update()
    {
        this.accumulatedTime += this.timeMultiplier * Time.deltaTime;

        if (accumulatedTime < 1)
        {
            // The start color is read again from the first material each frame, so each step
            // covers part of the remaining gap and the fade eases out instead of moving linearly.
            currentCol = Vector3.Lerp(
                new Vector3(mat[0].color.r, mat[0].color.g, mat[0].color.b),
                destinyColorLvl[destiny],
                accumulatedTime);

            foreach(Material m in mat)
             {
                m.color = new Color(currentCol.x, currentCol.y, currentCol.z);
            }
            
        }
        else
        {
            enabled = false;
        }
    }
}
