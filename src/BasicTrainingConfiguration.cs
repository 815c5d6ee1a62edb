/*
 * Builds the settings for fourteen basic training stages and, as a side effect, writes each
 * stage's enemy timing and distance values into static fields of the enemy control classes.
 * GetStageData maps a zero-based index to one of the BasicTrainingXX builders. Each builder fills
 * a new BasicTrainingStageInfo and copies element 0 of its per-enemy arrays into
 * OrbeType1SubControl. From stage five on it also copies element 1 into OrbeType2SubControl, and
 * from stage nine on element 2 into orbeDiamondSubControl. Those statics are shared, so calling a
 * builder only to read its data still changes the values those classes hold.
 */
using UnityEngine;

/// <summary>
/// The class keeps no fields of its own. Everything it returns is built fresh per call, and the
/// only state it leaves behind is the statics it writes.
/// </summary>
public class BasicTrainingConfiguration : MonoBehaviour {
	
	/// <summary>
	/// Must equal the number of cases GetStageData handles (0 to 13). Raising it without adding a
	/// case makes the extra indices fall through to stage one.
	/// </summary>
	public int GetNumberTrainings()
	{
		return 14;
	}
	
	/// <summary>
	/// waveNumber is zero-based: 0 returns BasicTraining01 and 13 returns BasicTraining14.
	/// </summary>
	public BasicTrainingStageInfo GetStageData( int waveNumber )
	{
		
		switch( waveNumber )
		{
			
		case 0:
			return BasicTraining01();
		case 1:
			return BasicTraining02();
		case 2:
			return BasicTraining03();
		case 3:
			return BasicTraining04();
		case 4:
			return BasicTraining05();
		case 5:
			return BasicTraining06();
		case 6:
			return BasicTraining07();
		case 7:
			return BasicTraining08();
		case 8:
			return BasicTraining09();
		case 9:
			return BasicTraining10();
		case 10:
			return BasicTraining11();
		case 11:
			return BasicTraining12();
		case 12:
			return BasicTraining13();
		case 13:
			return BasicTraining14();
		// Any index outside 0–13, negative or too large, yields stage one instead of failing, and
		// still applies stage one's statics.
		default:
			return BasicTraining01();
			
		}
		
	}
	
	/// <summary>
	/// Stage one is a destroy-all mission with a single enemy type, so every per-enemy array has
	/// one element and only OrbeType1SubControl is configured.
	/// </summary>
	public BasicTrainingStageInfo BasicTraining01()
	{
		// A new instance per call, so a caller can change the returned data without affecting
		// later calls.
		BasicTrainingStageInfo data = new BasicTrainingStageInfo();
		
		data.mission = Type_Mission.destroyAll;
		
		data.seconds = 120;
		
		// shieldGeneratorLevel is 4 in stages one to four and 6 from stage five on.
		data.shieldGeneratorLevel = 4;
		data.secondsToIncreaseShield = 45;
		
		// enemiesNumber is indexed like the timing and distance arrays: index 0 is the first enemy
		// type, index 1 the second, index 2 the third.
		data.enemiesNumber = new int[]{15};
		
		//minSecondsToAttack
		data.minSecondsToAttack = new float[]{20.0f};
		
		//maxSecondsToAttack
		data.maxSecondsToAttack = new float[]{100.0f};
		
		//mainWeaponAllowed
		data.mainWeaponAllowed = Type_PlayerWeapon.plasma;
		
		//minSphereDistance
		data.minSphereDistance = new int[]{30};
		
		//maxSphereDistance
		data.maxSphereDistance = new int[]{75};
		
		//secondsToWaitBeforeShoot
		data.secondsToWaitBeforeShoot = new float[]{3.0f};
		
		//maxVerticalRotation
		data.maxVerticalRotation = 45.0f;
		
		// Copies index 0 of each array into OrbeType1SubControl's statics. The names differ
		// between the two sides: maxSecondsToAttack goes into rndSecondsToShootPlayer, and
		// secondsToWaitBeforeShoot goes into secondsToShoot. OrbeType2SubControl and
		// orbeDiamondSubControl are not written in this stage and keep whatever an earlier built
		// stage set.
		OrbeType1SubControl.minSecondsToShootPlayer = data.minSecondsToAttack[0];
		OrbeType1SubControl.rndSecondsToShootPlayer = data.maxSecondsToAttack[0];
		OrbeType1SubControl.minMovementRange = data.minSphereDistance[0];
		OrbeType1SubControl.maxMovementRange = data.maxSphereDistance[0];
		OrbeType1SubControl.secondsToShoot = data.secondsToWaitBeforeShoot[0];
		
		//Bomb do not apear
		
		//credits
		data.credits = 1;
		
		// This builder leaves bombType, the bomb timers, position, rotation and
		// playerDecodingMultiplier unassigned.
		return data;		
	}
	
	/// <summary>
	/// Stage two switches to a timed mission of 100 seconds with 20 enemies, and widens the maximum
	/// sphere distance from 75 to 80.
	/// </summary>
	public BasicTrainingStageInfo BasicTraining02()
	{
		BasicTrainingStageInfo data = new BasicTrainingStageInfo();
		
		data.mission = Type_Mission.timeAttack;
		
		data.seconds = 100;
		
		data.shieldGeneratorLevel = 4;
		data.secondsToIncreaseShield = 45;
		
		data.enemiesNumber = new int[]{20};

		//minSecondsToAttack
		data.minSecondsToAttack = new float[]{20.0f};
				
		//maxSecondsToAttack
		data.maxSecondsToAttack = new float[]{100.0f};
		
		//mainWeaponAllowed
		data.mainWeaponAllowed = Type_PlayerWeapon.plasma;
		
		//minSphereDistance
		data.minSphereDistance = new int[]{30};
		
		//maxSphereDistance
		data.maxSphereDistance = new int[]{80};

		//secondsToWaitBeforeShoot
		data.secondsToWaitBeforeShoot = new float[]{3.0f};
		
		//maxVerticalRotation
		data.maxVerticalRotation = 45.0f;
		
		OrbeType1SubControl.minSecondsToShootPlayer = data.minSecondsToAttack[0];
		OrbeType1SubControl.rndSecondsToShootPlayer = data.maxSecondsToAttack[0];
		OrbeType1SubControl.minMovementRange = data.minSphereDistance[0];
		OrbeType1SubControl.maxMovementRange = data.maxSphereDistance[0];
		OrbeType1SubControl.secondsToShoot = data.secondsToWaitBeforeShoot[0];
		
		//Bomb do not apear
		
		//credits
		data.credits = 2;
		
		return data;		
	}

	
	/// <summary>
	/// Stage three is destroy-all with 25 enemies and the laser as the allowed weapon; it still has
	/// one enemy type.
	/// </summary>
	public BasicTrainingStageInfo BasicTraining03()
	{
		BasicTrainingStageInfo data = new BasicTrainingStageInfo();
		
		data.mission = Type_Mission.destroyAll;
		
		data.seconds = 120;
		
		data.shieldGeneratorLevel = 4;
		data.secondsToIncreaseShield = 45;
		
		data.enemiesNumber = new int[]{25};
		
		//minSecondsToAttack
		data.minSecondsToAttack = new float[]{20.0f};
		
		//maxSecondsToAttack
		data.maxSecondsToAttack = new float[]{100.0f};
		
		//mainWeaponAllowed
		data.mainWeaponAllowed = Type_PlayerWeapon.laser;
		
		//minSphereDistance
		data.minSphereDistance = new int[]{30};
		
		//maxSphereDistance
		data.maxSphereDistance = new int[]{85};
		
		//secondsToWaitBeforeShoot
		data.secondsToWaitBeforeShoot = new float[]{3.0f};
		
		//maxVerticalRotation
		data.maxVerticalRotation = 45.0f;
		
		OrbeType1SubControl.minSecondsToShootPlayer = data.minSecondsToAttack[0];
		OrbeType1SubControl.rndSecondsToShootPlayer = data.maxSecondsToAttack[0];
		OrbeType1SubControl.minMovementRange = data.minSphereDistance[0];
		OrbeType1SubControl.maxMovementRange = data.maxSphereDistance[0];
		OrbeType1SubControl.secondsToShoot = data.secondsToWaitBeforeShoot[0];
		
		//Bomb do not apear
		
		//credits
		data.credits = 2;
		
		return data;		
	}
	
	/// <summary>
	/// Stage four is timed at 105 seconds, with 40 enemies of the first type, the laser weapon and
	/// four credits.
	/// </summary>
	public BasicTrainingStageInfo BasicTraining04()
	{
		BasicTrainingStageInfo data = new BasicTrainingStageInfo();
		
		data.mission = Type_Mission.timeAttack;
		
		data.seconds = 105;

		data.shieldGeneratorLevel = 4;
		data.secondsToIncreaseShield = 45;
		
		data.enemiesNumber = new int[]{40};
		
		//minSecondsToAttack
		data.minSecondsToAttack = new float[]{20.0f};
		
		//maxSecondsToAttack
		data.maxSecondsToAttack = new float[]{100.0f};
		
		//mainWeaponAllowed
		data.mainWeaponAllowed = Type_PlayerWeapon.laser;
		
		//minSphereDistance
		data.minSphereDistance = new int[]{30};
		
		//maxSphereDistance
		data.maxSphereDistance = new int[]{85};
		
		//secondsToWaitBeforeShoot
		data.secondsToWaitBeforeShoot = new float[]{3.0f};
		
		//maxVerticalRotation
		data.maxVerticalRotation = 45.0f;
		
		OrbeType1SubControl.minSecondsToShootPlayer = data.minSecondsToAttack[0];
		OrbeType1SubControl.rndSecondsToShootPlayer = data.maxSecondsToAttack[0];
		OrbeType1SubControl.minMovementRange = data.minSphereDistance[0];
		OrbeType1SubControl.maxMovementRange = data.maxSphereDistance[0];
		OrbeType1SubControl.secondsToShoot = data.secondsToWaitBeforeShoot[0];
		
		//Bomb do not apear
		
		//credits
		data.credits = 4;
		
		return data;		
	}
	
	/// <summary>
	/// Stage five adds a second enemy type, so every per-enemy array grows to two elements, and the
	/// shield generator level rises to 6.
	/// </summary>
	public BasicTrainingStageInfo BasicTraining05()
	{
		BasicTrainingStageInfo data = new BasicTrainingStageInfo();
		
		
		data.mission = Type_Mission.destroyAll;
		
		data.seconds = 120;
		
		data.shieldGeneratorLevel = 6;
		data.secondsToIncreaseShield = 45;
		
		// The first type's count is 0, yet its index-0 values are still written to
		// OrbeType1SubControl below. Both array slots must therefore exist even for a type with no
		// enemies.
		data.enemiesNumber = new int[]{0,20};
   		
		//minSecondsToAttack
		data.minSecondsToAttack = new float[]{25.0f,25.0f};
		
		//maxSecondsToAttack
		data.maxSecondsToAttack = new float[]{95.0f,95.0f};
		
		//mainWeaponAllowed
		data.mainWeaponAllowed = Type_PlayerWeapon.plasma;
		
		//minSphereDistance
		data.minSphereDistance = new int[]{35,35};
		
		//maxSphereDistance
		data.maxSphereDistance = new int[]{85,85};
		
		//secondsToWaitBeforeShoot
		data.secondsToWaitBeforeShoot = new float[]{3.0f, 10.0f};
		
		//maxVerticalRotation
		data.maxVerticalRotation = 45.0f;
		
		OrbeType1SubControl.minSecondsToShootPlayer = data.minSecondsToAttack[0];
		OrbeType1SubControl.rndSecondsToShootPlayer = data.maxSecondsToAttack[0];
		OrbeType1SubControl.minMovementRange = data.minSphereDistance[0];
		OrbeType1SubControl.maxMovementRange = data.maxSphereDistance[0];
		OrbeType1SubControl.secondsToShoot = data.secondsToWaitBeforeShoot[0];
		
		// Index 1 of each array configures OrbeType2SubControl. Here its secondsToShoot becomes
		// 10.0, while the first type's is 3.0.
		OrbeType2SubControl.minSecondsToShootPlayer = data.minSecondsToAttack[1];
		OrbeType2SubControl.rndSecondsToShootPlayer = data.maxSecondsToAttack[1];
		OrbeType2SubControl.minMovementRange = data.minSphereDistance[1];
		OrbeType2SubControl.maxMovementRange = data.maxSphereDistance[1];
		OrbeType2SubControl.secondsToShoot = data.secondsToWaitBeforeShoot[1];
		
		//Bomb do not apear
		
		//credits
		data.credits = 3;
		
		return data;		
	}
	
	/// <summary>
	/// Stage six is timed at 130 seconds, with 30 of the first type and 20 of the second. The first
	/// type's minimum and maximum attack seconds are 35 and 115; the second type's are 40 and 110.
	/// </summary>
	public BasicTrainingStageInfo BasicTraining06()
	{
		BasicTrainingStageInfo data = new BasicTrainingStageInfo();
		
		data.mission = Type_Mission.timeAttack;
		
		data.seconds = 130;

		data.shieldGeneratorLevel = 6;
		data.secondsToIncreaseShield = 45;
		
		data.enemiesNumber = new int[]{30,20};
		
		//minSecondsToAttack
		data.minSecondsToAttack = new float[]{35.0f,40.0f};
		
		//maxSecondsToAttack
		data.maxSecondsToAttack = new float[]{115.0f,110.0f};
		
		//mainWeaponAllowed
		data.mainWeaponAllowed = Type_PlayerWeapon.laser;
		
		//minSphereDistance
		data.minSphereDistance = new int[]{25,35};
		
		//maxSphereDistance
		data.maxSphereDistance = new int[]{80,85};
		
		//secondsToWaitBeforeShoot
		data.secondsToWaitBeforeShoot = new float[]{3.0f,10.0f};
		
		//maxVerticalRotation
		data.maxVerticalRotation = 45.0f;
		
		OrbeType1SubControl.minSecondsToShootPlayer = data.minSecondsToAttack[0];
		OrbeType1SubControl.rndSecondsToShootPlayer = data.maxSecondsToAttack[0];
		OrbeType1SubControl.minMovementRange = data.minSphereDistance[0];
		OrbeType1SubControl.maxMovementRange = data.maxSphereDistance[0];
		OrbeType1SubControl.secondsToShoot = data.secondsToWaitBeforeShoot[0];
		
		OrbeType2SubControl.minSecondsToShootPlayer = data.minSecondsToAttack[1];
		OrbeType2SubControl.rndSecondsToShootPlayer = data.maxSecondsToAttack[1];
		OrbeType2SubControl.minMovementRange = data.minSphereDistance[1];
		OrbeType2SubControl.maxMovementRange = data.maxSphereDistance[1];
		OrbeType2SubControl.secondsToShoot = data.secondsToWaitBeforeShoot[1];
		
		//Bomb do not apear
		
		//credits
		data.credits = 6;
		
		return data;		
	}

	
	/// <summary>
	/// Stage seven is destroy-all at 270 seconds with the homing missile weapon. It uses the same
	/// two-type layout as stage six.
	/// </summary>
	public BasicTrainingStageInfo BasicTraining07()
	{
		BasicTrainingStageInfo data = new BasicTrainingStageInfo();
		
		data.mission = Type_Mission.destroyAll;
		
		data.seconds = 270;
		
		data.shieldGeneratorLevel = 6;
		data.secondsToIncreaseShield = 45;
		
		data.enemiesNumber = new int[]{30,20};
		
		//minSecondsToAttack
		data.minSecondsToAttack = new float[]{35.0f,30.0f};
		
		//maxSecondsToAttack
		data.maxSecondsToAttack = new float[]{115.0f,85.0f};
		
		//mainWeaponAllowed
		data.mainWeaponAllowed = Type_PlayerWeapon.missileHomming;
		
		//minSphereDistance
		data.minSphereDistance = new int[]{30,30};
		
		//maxSphereDistance
		data.maxSphereDistance = new int[]{85,85};
		
		//secondsToWaitBeforeShoot
		data.secondsToWaitBeforeShoot = new float[]{3.0f,10.0f};
		
		OrbeType1SubControl.minSecondsToShootPlayer = data.minSecondsToAttack[0];
		OrbeType1SubControl.rndSecondsToShootPlayer = data.maxSecondsToAttack[0];
		OrbeType1SubControl.minMovementRange = data.minSphereDistance[0];
		OrbeType1SubControl.maxMovementRange = data.maxSphereDistance[0];
		OrbeType1SubControl.secondsToShoot = data.secondsToWaitBeforeShoot[0];
		
		// The static writes read only the arrays, so setting maxVerticalRotation between the two
		// blocks has no effect on them; this line can sit anywhere before the return.
		data.maxVerticalRotation = 45.0f;
		
		OrbeType2SubControl.minSecondsToShootPlayer = data.minSecondsToAttack[1];
		OrbeType2SubControl.rndSecondsToShootPlayer = data.maxSecondsToAttack[1];
		OrbeType2SubControl.minMovementRange = data.minSphereDistance[1];
		OrbeType2SubControl.maxMovementRange = data.maxSphereDistance[1];
		OrbeType2SubControl.secondsToShoot = data.secondsToWaitBeforeShoot[1];
		
		//Bomb do not apear
		
		//credits
		data.credits = 4;
		
		return data;		
	}

	
	/// <summary>
	/// Stage eight is timed at 120 seconds, with 40 of each of the two types and eight credits.
	/// </summary>
	public BasicTrainingStageInfo BasicTraining08()
	{
		BasicTrainingStageInfo data = new BasicTrainingStageInfo();
		
		data.mission = Type_Mission.timeAttack;
		
		data.seconds = 120;
		
		data.shieldGeneratorLevel = 6;
		data.secondsToIncreaseShield = 45;
		
		data.enemiesNumber = new int[]{40,40};
		
		//minSecondsToAttack
		data.minSecondsToAttack = new float[]{40.0f,25.0f};
		
		//maxSecondsToAttack
		data.maxSecondsToAttack = new float[]{120.0f,120.0f};
		
		//mainWeaponAllowed
		data.mainWeaponAllowed = Type_PlayerWeapon.missileHomming;
		
		//minSphereDistance
		data.minSphereDistance = new int[]{30,30};
		
		//maxSphereDistance
		data.maxSphereDistance = new int[]{85,85};
		
		//secondsToWaitBeforeShoot
		data.secondsToWaitBeforeShoot = new float[]{3.0f,10.0f};
		
		OrbeType1SubControl.minSecondsToShootPlayer = data.minSecondsToAttack[0];
		OrbeType1SubControl.rndSecondsToShootPlayer = data.maxSecondsToAttack[0];
		OrbeType1SubControl.minMovementRange = data.minSphereDistance[0];
		OrbeType1SubControl.maxMovementRange = data.maxSphereDistance[0];
		OrbeType1SubControl.secondsToShoot = data.secondsToWaitBeforeShoot[0];
		
		data.maxVerticalRotation = 45.0f;
		
		OrbeType2SubControl.minSecondsToShootPlayer = data.minSecondsToAttack[1];
		OrbeType2SubControl.rndSecondsToShootPlayer = data.maxSecondsToAttack[1];
		OrbeType2SubControl.minMovementRange = data.minSphereDistance[1];
		OrbeType2SubControl.maxMovementRange = data.maxSphereDistance[1];
		OrbeType2SubControl.secondsToShoot = data.secondsToWaitBeforeShoot[1];
		
		//Bomb do not apear
		
		//credits
		data.credits = 8;
		
		return data;		
	}
	
	/// <summary>
	/// Stage nine adds a third type, configured through orbeDiamondSubControl from index 2. From
	/// here on every per-enemy array needs three elements, or the index-2 reads throw
	/// IndexOutOfRangeException.
	/// </summary>
	public BasicTrainingStageInfo BasicTraining09()
	{
		BasicTrainingStageInfo data = new BasicTrainingStageInfo();
		
		data.mission = Type_Mission.destroyAll;
		
		data.seconds = 150;
		
		data.shieldGeneratorLevel = 6;
		data.secondsToIncreaseShield = 45;
		
		// Only the third type has a nonzero count (30), but the first two types still get their
		// statics written from indices 0 and 1.
		data.enemiesNumber = new int[]{0,0,30};
		
		//minSecondsToAttack
		data.minSecondsToAttack = new float[]{30.0f,30.0f,30.0f};
		
		//maxSecondsToAttack
		data.maxSecondsToAttack = new float[]{120.0f,120.0f,120.0f};
		
		//mainWeaponAllowed
		data.mainWeaponAllowed = Type_PlayerWeapon.plasma;
		
		//minSphereDistance
		data.minSphereDistance = new int[]{30,30,30};
		
		//maxSphereDistance
		data.maxSphereDistance = new int[]{85,85,85};
		
		//secondsToWaitBeforeShoot
		data.secondsToWaitBeforeShoot = new float[]{3.0f,10.0f,10.0f};
		
		OrbeType1SubControl.minSecondsToShootPlayer = data.minSecondsToAttack[0];
		OrbeType1SubControl.rndSecondsToShootPlayer = data.maxSecondsToAttack[0];
		OrbeType1SubControl.minMovementRange = data.minSphereDistance[0];
		OrbeType1SubControl.maxMovementRange = data.maxSphereDistance[0];
		OrbeType1SubControl.secondsToShoot = data.secondsToWaitBeforeShoot[0];
		
		data.maxVerticalRotation = 45.0f;
		
		OrbeType2SubControl.minSecondsToShootPlayer = data.minSecondsToAttack[1];
		OrbeType2SubControl.rndSecondsToShootPlayer = data.maxSecondsToAttack[1];
		OrbeType2SubControl.minMovementRange = data.minSphereDistance[1];
		OrbeType2SubControl.maxMovementRange = data.maxSphereDistance[1];
		OrbeType2SubControl.secondsToShoot = data.secondsToWaitBeforeShoot[1];
		
		// Index 2 of each array goes to orbeDiamondSubControl, in order: 30, 120, 30, 85 and 10.0.
		orbeDiamondSubControl.minSecondsToShootPlayer = data.minSecondsToAttack[2];
		orbeDiamondSubControl.rndSecondsToShootPlayer = data.maxSecondsToAttack[2];
		orbeDiamondSubControl.minMovementRange = data.minSphereDistance[2];
		orbeDiamondSubControl.maxMovementRange = data.maxSphereDistance[2];
		orbeDiamondSubControl.secondsToShoot = data.secondsToWaitBeforeShoot[2];
		
		//Bomb do not apear
		
		//credits
		data.credits = 5;
		
		return data;		
	}
	
	/// <summary>
	/// Stage ten is timed at 180 seconds, with counts of 13, 13 and 22 across the three types and
	/// ten credits.
	/// </summary>
	public BasicTrainingStageInfo BasicTraining10()
	{
		BasicTrainingStageInfo data = new BasicTrainingStageInfo();
		
		data.mission = Type_Mission.timeAttack;
		
		data.seconds = 180;
		
		data.shieldGeneratorLevel = 6;
		data.secondsToIncreaseShield = 45;
		
		data.enemiesNumber = new int[]{13,13,22};
		
		//minSecondsToAttack
		data.minSecondsToAttack = new float[]{85.0f,30.0f,50.0f};
		
		//maxSecondsToAttack
		data.maxSecondsToAttack = new float[]{155.0f,210.0f,190.0f};
		
		//mainWeaponAllowed
		data.mainWeaponAllowed = Type_PlayerWeapon.plasma;
		
		//minSphereDistance
		data.minSphereDistance = new int[]{30,30,30};
		
		//maxSphereDistance
		data.maxSphereDistance = new int[]{85,85,85};
		
		//secondsToWaitBeforeShoot
		data.secondsToWaitBeforeShoot = new float[]{3.0f,10.0f,10.0f};
		
		OrbeType1SubControl.minSecondsToShootPlayer = data.minSecondsToAttack[0];
		OrbeType1SubControl.rndSecondsToShootPlayer = data.maxSecondsToAttack[0];
		OrbeType1SubControl.minMovementRange = data.minSphereDistance[0];
		OrbeType1SubControl.maxMovementRange = data.maxSphereDistance[0];
		OrbeType1SubControl.secondsToShoot = data.secondsToWaitBeforeShoot[0];
		
		data.maxVerticalRotation = 45.0f;
		
		OrbeType2SubControl.minSecondsToShootPlayer = data.minSecondsToAttack[1];
		OrbeType2SubControl.rndSecondsToShootPlayer = data.maxSecondsToAttack[1];
		OrbeType2SubControl.minMovementRange = data.minSphereDistance[1];
		OrbeType2SubControl.maxMovementRange = data.maxSphereDistance[1];
		OrbeType2SubControl.secondsToShoot = data.secondsToWaitBeforeShoot[1];
		
		orbeDiamondSubControl.minSecondsToShootPlayer = data.minSecondsToAttack[2];
		orbeDiamondSubControl.rndSecondsToShootPlayer = data.maxSecondsToAttack[2];
		orbeDiamondSubControl.minMovementRange = data.minSphereDistance[2];
		orbeDiamondSubControl.maxMovementRange = data.maxSphereDistance[2];
		orbeDiamondSubControl.secondsToShoot = data.secondsToWaitBeforeShoot[2];
		
		//Bomb do not apear
		
		//credits
		data.credits = 10;
		
		return data;		
	}
	
	/// <summary>
	/// Stage eleven is destroy-all at 225 seconds with the multi homing missile weapon.
	/// secondsToIncreaseShield drops from 45 to 30 and stays at 30 through stage fourteen.
	/// </summary>
	public BasicTrainingStageInfo BasicTraining11()
	{
		BasicTrainingStageInfo data = new BasicTrainingStageInfo();
		
		data.mission = Type_Mission.destroyAll;
		
		data.seconds = 225;
		
		data.shieldGeneratorLevel = 6;
		data.secondsToIncreaseShield = 30;
		
		data.enemiesNumber = new int[]{25,22,20};
		
		//minSecondsToAttack
		data.minSecondsToAttack = new float[]{110.0f,20.0f, 70.0f};
		
		//maxSecondsToAttack
		data.maxSecondsToAttack = new float[]{185.0f,280.0f, 230.0f};
		
		//mainWeaponAllowed
		data.mainWeaponAllowed = Type_PlayerWeapon.multiMissileHomming;
		
		//minSphereDistance
		data.minSphereDistance = new int[]{35,35,35};
		
		//maxSphereDistance
		data.maxSphereDistance = new int[]{85,85,85};
		
		//secondsToWaitBeforeShoot
		data.secondsToWaitBeforeShoot = new float[]{3.0f,10.0f,10.0f};
		
		OrbeType1SubControl.minSecondsToShootPlayer = data.minSecondsToAttack[0];
		OrbeType1SubControl.rndSecondsToShootPlayer = data.maxSecondsToAttack[0];
		OrbeType1SubControl.minMovementRange = data.minSphereDistance[0];
		OrbeType1SubControl.maxMovementRange = data.maxSphereDistance[0];
		OrbeType1SubControl.secondsToShoot = data.secondsToWaitBeforeShoot[0];
		
		data.maxVerticalRotation = 45.0f;
		
		OrbeType2SubControl.minSecondsToShootPlayer = data.minSecondsToAttack[1];
		OrbeType2SubControl.rndSecondsToShootPlayer = data.maxSecondsToAttack[1];
		OrbeType2SubControl.minMovementRange = data.minSphereDistance[1];
		OrbeType2SubControl.maxMovementRange = data.maxSphereDistance[1];
		OrbeType2SubControl.secondsToShoot = data.secondsToWaitBeforeShoot[1];
		
		orbeDiamondSubControl.minSecondsToShootPlayer = data.minSecondsToAttack[2];
		orbeDiamondSubControl.rndSecondsToShootPlayer = data.maxSecondsToAttack[2];
		orbeDiamondSubControl.minMovementRange = data.minSphereDistance[2];
		orbeDiamondSubControl.maxMovementRange = data.maxSphereDistance[2];
		orbeDiamondSubControl.secondsToShoot = data.secondsToWaitBeforeShoot[2];

		//Bomb do not apear
		
		//credits
		data.credits = 6;
		
		return data;		
	}

	
	/// <summary>
	/// Stage twelve is timed at 205 seconds, with counts of 40, 25 and 10. Its maxVerticalRotation
	/// is 13, where every earlier stage uses 45.
	/// </summary>
	public BasicTrainingStageInfo BasicTraining12()
	{
		BasicTrainingStageInfo data = new BasicTrainingStageInfo();
		
		data.mission = Type_Mission.timeAttack;
		
		data.seconds = 205;
		
		data.shieldGeneratorLevel = 6;
		data.secondsToIncreaseShield = 30;
		
		data.enemiesNumber = new int[]{40,25,10};
		
		//minSecondsToAttack
		data.minSecondsToAttack = new float[]{120.0f,20.0f, 130.0f};
		
		//maxSecondsToAttack
		data.maxSecondsToAttack = new float[]{90.0f,180.0f, 90.0f};
		
		//mainWeaponAllowed
		data.mainWeaponAllowed = Type_PlayerWeapon.multiMissileHomming;
		
		//minSphereDistance
		data.minSphereDistance = new int[]{30,30,30};
		
		//maxSphereDistance
		data.maxSphereDistance = new int[]{85,85,85};
		
		//secondsToWaitBeforeShoot
		data.secondsToWaitBeforeShoot = new float[]{3.0f,10.0f,10.0f};
		
		//maxVerticalRotation
		data.maxVerticalRotation = 13.0f;
		
		OrbeType1SubControl.minSecondsToShootPlayer = data.minSecondsToAttack[0];
		OrbeType1SubControl.rndSecondsToShootPlayer = data.maxSecondsToAttack[0];
		OrbeType1SubControl.minMovementRange = data.minSphereDistance[0];
		OrbeType1SubControl.maxMovementRange = data.maxSphereDistance[0];
		OrbeType1SubControl.secondsToShoot = data.secondsToWaitBeforeShoot[0];
		
		OrbeType2SubControl.minSecondsToShootPlayer = data.minSecondsToAttack[1];
		OrbeType2SubControl.rndSecondsToShootPlayer = data.maxSecondsToAttack[1];
		OrbeType2SubControl.minMovementRange = data.minSphereDistance[1];
		OrbeType2SubControl.maxMovementRange = data.maxSphereDistance[1];
		OrbeType2SubControl.secondsToShoot = data.secondsToWaitBeforeShoot[1];
		
		orbeDiamondSubControl.minSecondsToShootPlayer = data.minSecondsToAttack[2];
		orbeDiamondSubControl.rndSecondsToShootPlayer = data.maxSecondsToAttack[2];
		orbeDiamondSubControl.minMovementRange = data.minSphereDistance[2];
		orbeDiamondSubControl.maxMovementRange = data.maxSphereDistance[2];
		orbeDiamondSubControl.secondsToShoot = data.secondsToWaitBeforeShoot[2];

		//Bomb do not apear
		
		//credits
		data.credits = 12;
		
		return data;		
	}
	
	/// <summary>
	/// Stage thirteen is destroy-all at 225 seconds with the laser and counts of 40, 20 and 15. It
	/// is the first stage that sets bomb data.
	/// </summary>
	public BasicTrainingStageInfo BasicTraining13()
	{
		BasicTrainingStageInfo data = new BasicTrainingStageInfo();
		
		data.mission = Type_Mission.destroyAll;
		
		data.seconds = 225;
		
		data.shieldGeneratorLevel = 6;
		data.secondsToIncreaseShield = 30;
		
		data.enemiesNumber = new int[]{40,20, 15};
		
		//minSecondsToAttack
		data.minSecondsToAttack = new float[]{150.0f,10.0f, 90.0f};
		
		//maxSecondsToAttack
		data.maxSecondsToAttack = new float[]{100.0f,200.0f, 120.0f};
		
		//mainWeaponAllowed
		data.mainWeaponAllowed = Type_PlayerWeapon.laser;
		
		//minSphereDistance
		data.minSphereDistance = new int[]{30,30,30};
		
		//maxSphereDistance
		data.maxSphereDistance = new int[]{85,85,85};
		
		//secondsToWaitBeforeShoot
		data.secondsToWaitBeforeShoot = new float[]{3.0f,10.0f, 10.0f};
		
		//maxVerticalRotation
		data.maxVerticalRotation = 45.0f;

		OrbeType1SubControl.minSecondsToShootPlayer = data.minSecondsToAttack[0];
		OrbeType1SubControl.rndSecondsToShootPlayer = data.maxSecondsToAttack[0];
		OrbeType1SubControl.minMovementRange = data.minSphereDistance[0];
		OrbeType1SubControl.maxMovementRange = data.maxSphereDistance[0];
		OrbeType1SubControl.secondsToShoot = data.secondsToWaitBeforeShoot[0];

		OrbeType2SubControl.minSecondsToShootPlayer = data.minSecondsToAttack[1];
		OrbeType2SubControl.rndSecondsToShootPlayer = data.maxSecondsToAttack[1];
		OrbeType2SubControl.minMovementRange = data.minSphereDistance[1];
		OrbeType2SubControl.maxMovementRange = data.maxSphereDistance[1];
		OrbeType2SubControl.secondsToShoot = data.secondsToWaitBeforeShoot[1];
		
		orbeDiamondSubControl.minSecondsToShootPlayer = data.minSecondsToAttack[2];
		orbeDiamondSubControl.rndSecondsToShootPlayer = data.maxSecondsToAttack[2];
		orbeDiamondSubControl.minMovementRange = data.minSphereDistance[2];
		orbeDiamondSubControl.maxMovementRange = data.maxSphereDistance[2];
		orbeDiamondSubControl.secondsToShoot = data.secondsToWaitBeforeShoot[2];
		
		
		//Bomb appear
		data.bombType = new Type_BombToDisable[1];
				
		// Only the two bomb stages set this multiplier.
		data.playerDecodingMultiplier = 1.0f;	//normal decode in this level
		
		//bombSecondsToDecode
		data.bombSecondsToDecode = new float[]{50.0f};
		
		//bombSecondsToExplode
		data.bombSecondsToExplode = new float[]{150.0f};
				
		//position
		data.position = new Vector3[] {new Vector3 (-7.0f,5.0f,60.0f)};
		
		//rotation
		data.rotation = new Vector3[] {new Vector3 (0.0f,0.0f,0.0f)};
				
		//credits
		data.credits = 10;
		
		return data;		
	}
		
	/// <summary>
	/// Stage fourteen is the longest at 360 seconds. It is timed, uses plasma, has counts of 20, 40
	/// and 20, narrows the sphere distance to 35–75 for every type, sets maxVerticalRotation to 14
	/// and pays 20 credits.
	/// </summary>
	public BasicTrainingStageInfo BasicTraining14()
	{
		BasicTrainingStageInfo data = new BasicTrainingStageInfo();
		
		data.mission = Type_Mission.timeAttack;
		
		data.seconds = 360;
		
		data.shieldGeneratorLevel = 6;
		data.secondsToIncreaseShield = 30;
		
		data.enemiesNumber = new int[]{20,40, 20};
		
		//minSecondsToAttack
		data.minSecondsToAttack = new float[]{130.0f,30.0f, 260.0f};
		
		//maxSecondsToAttack
		data.maxSecondsToAttack = new float[]{230.0f,330.0f, 100.0f};
		
		//mainWeaponAllowed
		data.mainWeaponAllowed = Type_PlayerWeapon.plasma;
		
		//minSphereDistance
		data.minSphereDistance = new int[]{35,35,35};
		
		//maxSphereDistance
		data.maxSphereDistance = new int[]{75,75,75};
		
		//secondsToWaitBeforeShoot
		data.secondsToWaitBeforeShoot = new float[]{3.0f,10.0f, 10.0f};
		
		//maxVerticalRotation
		data.maxVerticalRotation = 14.0f;
		
		OrbeType1SubControl.minSecondsToShootPlayer = data.minSecondsToAttack[0];
		OrbeType1SubControl.rndSecondsToShootPlayer = data.maxSecondsToAttack[0];
		OrbeType1SubControl.minMovementRange = data.minSphereDistance[0];
		OrbeType1SubControl.maxMovementRange = data.maxSphereDistance[0];
		OrbeType1SubControl.secondsToShoot = data.secondsToWaitBeforeShoot[0];

		OrbeType2SubControl.minSecondsToShootPlayer = data.minSecondsToAttack[1];
		OrbeType2SubControl.rndSecondsToShootPlayer = data.maxSecondsToAttack[1];
		OrbeType2SubControl.minMovementRange = data.minSphereDistance[1];
		OrbeType2SubControl.maxMovementRange = data.maxSphereDistance[1];
		OrbeType2SubControl.secondsToShoot = data.secondsToWaitBeforeShoot[1];

		orbeDiamondSubControl.minSecondsToShootPlayer = data.minSecondsToAttack[2];
		orbeDiamondSubControl.rndSecondsToShootPlayer = data.maxSecondsToAttack[2];
		orbeDiamondSubControl.minMovementRange = data.minSphereDistance[2];
		orbeDiamondSubControl.maxMovementRange = data.maxSphereDistance[2];
		orbeDiamondSubControl.secondsToShoot = data.secondsToWaitBeforeShoot[2];
		
		
		//Bomb appear
		
		//bombType
		data.bombType = new Type_BombToDisable[2];
		
		data.playerDecodingMultiplier = 1.0f;	//normal decode in this level
		
		//bombSecondsToDecode
		data.bombSecondsToDecode =  new float[]{60.0f, 60.0f};
		
		//bombSecondsToExplode
		data.bombSecondsToExplode = new float[]{300.0f, 340.0f};
				
		//position
		data.position = new Vector3[] {new Vector3 (11.0f,-37.0f,-54.0f), new Vector3 (35.0f,60.0f,72.0f)};
		
		//rotation
		data.rotation = new Vector3[] {Vector3.zero, Vector3.zero};
				
		//credits
		data.credits = 20;
		
		// By the time the data is returned, all three enemy classes' statics have already been
		// rewritten.
		return data;		
	}
	
}
