/*
 * Display-only orb that spins its rings and shooting point and runs the same timed charge-and-fire
 * chain, but has no movement controller, no base class and no status updates. The Invoke chain is
 * Shoot → Lvl1 → Lvl3 → PerformShoot → CoolDownCompleted, and the last step schedules the next
 * ShootToPlayers. Three recalculations keep rescheduling themselves to give Update new rotation
 * targets.
 */
using UnityEngine;

public class OrbeType1SubControlViewer : MonoBehaviour
{
    public GameObject weapon;
    public ColorTweener1Mat colTween;
    public Transform ring1;
    public Transform ring2;
    public Transform shootingPoint;
    public Renderer rend;
    float ring1CurrentSpeed;
    float ring2CurrentSpeed;
    float ring1ObjectiveSpeed;
    float ring2ObjectiveSpeed;
    Vector3 ring1CurrentDir;
    Vector3 ring2CurrentDir;
    Vector3 shootingPointCurrentDir;
    Vector3 ring1ObjectiveDir;
    Vector3 ring2ObjectiveDir;
    Vector3 shootingPointObjectiveDir;
    Quaternion lookToQuat;
    static int enemyIndex;

    public static float ring1MinSecondsToChangeDir = 3;
    public static float ring1MaxSecondsToChangeDir = 5;
    public static float ring2MinSecondsToChangeDir = 3;
    public static float ring2MaxSecondsToChangeDir = 5;
    public static float shootingPointMinSecondsToChangeDir = 3;
    public static float shootingPointMaxSecondsToChangeDir = 5;

    public static float minSecondsToShootPlayer = 15;
    public static float rndSecondsToShootPlayer = 130;

    public static float secondsToLvl1 = 1;
    public static float secondsToLvl2 = 2;
    public static float secondsToLvl3 = 3;
    /// <summary>
    /// The orb stays on the full-charge material for only 1 second before firing.
    /// </summary>
    public static float secondsToShoot = 1;
    public static float secondsToCoolDown = 2;

    public static float ring1MinSpeed = 180;
    public static float ring1MaxSpeed = 180;
    public static float ring2MinSpeed = 220;
    public static float ring2MaxSpeed = 220;
    public static float shootingPointSpeed = 120;
    static float minSecondsToWaitBeforeMove = 5;
    static float rndSecondsToWaitBeforeMove = 20;

    public static float minMovementRange = 20;
    public static float maxMovementRange = 85;
    static float newDestinyMaxRotation = 100;

    void Awake()
    {

    }

    void Start()
    {
        RecalculateOrbit1();
        RecalculateOrbit2();
        RecalculateShootingPoint(); 
        // The first shot comes after the game-start delay plus another 15 to 145 seconds.
        Invoke("GameStarted", GameController.secondsToStartGame);
    }

    public void GameStarted()
    {
        Invoke("ShootToPlayers", 
            minSecondsToShootPlayer + (Random.value * rndSecondsToShootPlayer));
    }

    public void MovementFinished()
    {
        Invoke("Move", minSecondsToWaitBeforeMove +
            (Random.value * rndSecondsToWaitBeforeMove));
    }

    void Move()
    {
       
    }

    void RecalculateOrbit1()
    {
        // Equal min and max fix the magnitude at 180 degrees per second, so RandomRange only picks
        // the sign.
        ring1ObjectiveSpeed =
            OrbeStaticData.RandomRange(ring1MinSpeed, ring1MaxSpeed, true);
        // Nonnegative components keep the normalized axis in the positive octant.
        ring1ObjectiveDir =
            OrbeStaticData.RandomRangeV3(0, 360, false);
        ring1ObjectiveDir.Normalize();
        Invoke("RecalculateOrbit1", 3);
    }

    void RecalculateOrbit2()
    {
        ring2ObjectiveSpeed =
            OrbeStaticData.RandomRange(ring2MinSpeed, ring2MaxSpeed, true);
        ring2ObjectiveDir =
            OrbeStaticData.RandomRangeV3(0, 360, false);
        ring2ObjectiveDir.Normalize();
        Invoke("RecalculateOrbit2", 5);
    }

    void RecalculateShootingPoint()
    {
        // Assigning eulerAngles replaces the whole quaternion with a random orientation for Update
        // to slerp toward. This repeats every 4 seconds until Shoot cancels it.
        lookToQuat.eulerAngles =
            OrbeStaticData.RandomRangeV3(0, 360, false);
        Invoke("RecalculateShootingPoint", 4);
    }

    public void OutOfBounds()
    {

    }

    public void ShootToPlayers()
    {
        Shoot(Vector3.zero);
    }

    public void Shoot(Vector3 targetPosition)
    {
        // The alert clip is chosen by the static enemyIndex, which all instances share.
        SoundCenter.PlayAlert(EnemiesStaticData.alertSounds[enemyIndex]);
        CancelInvoke("RecalculateShootingPoint");
        // ShootToPlayers passes the world origin, so the shooting point turns toward the scene
        // center.
        lookToQuat = Quaternion.LookRotation(targetPosition - transform.position);
        Invoke("Lvl1", secondsToLvl1);
        colTween.SetMaterials(rend.material);
        // The renderer's current material goes to the tweener before the fade to level 1 over
        // secondsToLvl1.
        colTween.ToColor(1, secondsToLvl1);
    }
    public void Lvl1()
    {
        Invoke("Lvl3", secondsToLvl2);
        colTween.ToColor(2, secondsToLvl2);
    }
    public void Lvl3()
    {
        // Replaces the faded material with the shared level-2 one for the wait before firing.
        rend.material =
            OrbeStaticData.GetMaterialPerLevel(2);
        Invoke("PerformShoot", secondsToShoot);
    }

    public void PerformShoot()
    {
        // Spawns the weapon prefab at the shooting point's current position and rotation.
        Instantiate(weapon, shootingPoint.position, shootingPoint.rotation);
        Invoke("CoolDownCompleted", secondsToCoolDown);
        colTween.SetMaterials(rend.material);
        colTween.ToColor(0, secondsToCoolDown);
    }

    public void CoolDownCompleted()
    {
        rend.material =
            OrbeStaticData.GetMaterialPerLevel(0);
        // Restarts the random aiming that Shoot cancelled.
        RecalculateShootingPoint();
        Invoke("ShootToPlayers",
            minSecondsToShootPlayer + (Random.value * rndSecondsToShootPlayer));
    }

    void Update()
    {
        // With a factor of 0.5 × deltaTime, each value moves about 0.8% of the remaining way per
        // frame at 60 fps.
        ring1CurrentDir = Vector3.Slerp(
            ring1CurrentDir, ring1ObjectiveDir, 0.5f * Time.deltaTime);
        ring2CurrentDir = Vector3.Slerp(
            ring2CurrentDir, ring2ObjectiveDir, 0.5f * Time.deltaTime);
        ring1CurrentSpeed = Mathf.Lerp(
            ring1CurrentSpeed, ring1ObjectiveSpeed, 0.5f * Time.deltaTime);
        ring2CurrentSpeed = Mathf.Lerp(
            ring2CurrentSpeed, ring2ObjectiveSpeed, 0.5f * Time.deltaTime);

        ring1.transform.Rotate(ring1CurrentDir * ring1CurrentSpeed * Time.deltaTime);
        ring2.transform.Rotate(ring2CurrentDir * ring2CurrentSpeed * Time.deltaTime);
        // Slerp by deltaTime eases the shooting point toward lookToQuat, covering about 1.7% of
        // the remaining angle per frame at 60 fps.
        shootingPoint.transform.rotation = Quaternion.Slerp(
            shootingPoint.transform.rotation, lookToQuat, Time.deltaTime);
    }
}
