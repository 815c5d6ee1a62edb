/*
 * Settings for one basic-training stage: mission type, time and credit values, shield and fail
 * limits, and allowed weapons. It also holds arrays for enemies, attack timing, sphere distances,
 * bombs, positions and rotations.
 */
using System;
using UnityEngine;

/// <summary>
/// Serializable, so Unity can store and edit this struct when it is a field of a component.
/// </summary>
[Serializable]
public struct BasicTrainingStageInfo
{
    public Type_Mission mission;

    public int seconds;

    public int shieldGeneratorLevel;
    public int secondsToIncreaseShield;

    public int[] enemiesNumber;

    public float[] minSecondsToAttack;
    public float[] maxSecondsToAttack;

    public int[] minSphereDistance;
    public int[] maxSphereDistance;

    public Type_PlayerWeapon mainWeaponAllowed;

    public bool usesSecondWeapon;
    public Type_PlayerWeapon secondaryWeaponAllowed;

    public float[] secondsToWaitBeforeShoot;

    public Type_BombToDisable[] bombType;
    public float[] bombSecondsToDecode;
    public float[] bombSecondsToExplode;
    public float playerDecodingMultiplier;

    public Vector3[] position;
    public Vector3[] rotation;

    public int minMultiHitsHit;
    public int minMultHitsNumber;

    public Type_Enemy onlyEnemyToDestroy;

    public int maxAllowedFails;

    public float maxVerticalRotation;

    public int credits;
}
