/*
 * Copies references assigned in the inspector into static holders during Awake, before other
 * scripts' Start methods read them, then destroys its own game object.
 */
using UnityEngine;

//Used for load the OrbeStaticData, after this class is destroyed.
public class OrbeStaticDataLoader : MonoBehaviour {

    public Transform player;
    public Transform rotatorGuide;
    public Material[] levels;
    public int[] scorePerEnemyIdle;
    public int[] scorePerEnemyCoolingUp;
    public int[] scorePerEnemyCoolDown;

    public void Awake()
    {
        GameController.tfPlayer = player;
        OrbeStaticData.rotatorGuide = rotatorGuide;
        OrbeStaticData.SetMaterials(levels);
        OrbeStaticData.SetScorePerEnemy(scorePerEnemyIdle, scorePerEnemyCoolingUp, scorePerEnemyCoolDown);
        Destroy(gameObject);
    }
}
