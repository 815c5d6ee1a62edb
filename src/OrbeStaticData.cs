/*
 * Holds shared data set at load time (level materials, score tables and a guide transform) and
 * supplies the random helpers used to pick positions and anchors. The sphere helpers build a
 * random direction from RandomRangeV3, normalize it and scale it. GetNewDestinySphereRotating
 * reuses the shared guide transform to turn a random heading near a given point.
 */
using UnityEngine;

public static class OrbeStaticData {

    static float maxVerticalRotation = 45;
    static float standardVerticalRotation = 45;
    static public Transform rotatorGuide;
    static public int[] scorePerEnemyIdle;
    static public int[] scorePerEnemyCoolingUp;
    static public int[] scorePerEnemyCoolDown;

    static public Material[] levels;
    static public Vector3 rotationToApply;

    static public void ResetMaxVerticalRotation() { maxVerticalRotation = standardVerticalRotation; }
    static public void SetMaxVerticalRotation(float val) { maxVerticalRotation = val; }

    /// <summary>
    /// lvl must be a valid index into the array passed to SetMaterials.
    /// </summary>
    static public Material GetMaterialPerLevel(int lvl)
    {
        return levels[lvl];
    }

    static public void SetMaterials(Material[] mats)
    {
        levels = mats;
    }

    static public void SetScorePerEnemy(
        int[] scores1,
        int[] scores2,
        int[] scores3)
    {
        scorePerEnemyIdle = scores1;
        scorePerEnemyCoolingUp = scores2;
        scorePerEnemyCoolDown = scores3;
    }


    static public float RandomRange(float min, float max, bool useSign) {
        float retVal = Random.Range(min, max);
        // Random.Range gives a magnitude in [min, max], and with useSign about half of the results
        // are negated.
        if (useSign && Random.value > 0.5f) { retVal = -retVal; }
        return retVal;
    }
    static public Vector3 RandomRangeV3(float min, float max, bool useSign) {
        Vector3 retVal;
        float[] components = new float[3];
        for (int i = 0; i < 3; ++i)
        {
            components[i] = Random.Range(min, max);
            if (useSign && Random.value > 0.5f) { components[i] = -components[i]; }
        }
        retVal.x = components[0];
        retVal.y = components[1];
        retVal.z = components[2];
        return retVal;
    }
    static public Vector3 RandomRangeShere(float min, float max)
    {
        Vector3 retVal = RandomRangeV3(0, 1, true);
        retVal.Normalize();
        // Each axis gets its own scale factor, so the point does not lie on a single sphere, but
        // its length stays between min and max. For example, min 20 and max 85 give a point 20 to
        // 85 units from the origin.
        retVal.x *= Random.Range(min, max);
        retVal.y *= Random.Range(min, max);
        retVal.z *= Random.Range(min, max);
        return retVal;
    }

    static public Vector3 RandomRangeShereYPositive(float min, float max)
    {
        Vector3 retVal = RandomRangeV3(0, 1, true);

        // A negative y is replaced with a fresh value in [0, 1], so the direction never points
        // downward.
        if (retVal.y < 0)
        { retVal = new Vector3(retVal.x, Random.Range(0f, 1f), retVal.z); }

        retVal.Normalize();
        retVal.x *= Random.Range(min, max);
        retVal.y *= Random.Range(min, max);
        retVal.z *= Random.Range(min, max);
        return retVal;
    }


    static public Vector3 GetNewDestinySphereRotating(Vector3 position, float rotationRange)
    {
        rotatorGuide.LookAt(position);
        // Only the yaw toward the point is kept. Rotate then adds a random pitch within
        // ±maxVerticalRotation and a random yaw within ±rotationRange, and the shared guide keeps
        // this new orientation.
        rotatorGuide.eulerAngles = new Vector3(0, rotatorGuide.eulerAngles.y, 0);
        rotatorGuide.Rotate(new Vector3(Random.Range(
            -maxVerticalRotation,
            maxVerticalRotation),
            Random.Range(-rotationRange, rotationRange),
            0));
        return rotatorGuide.forward;
    }
}
