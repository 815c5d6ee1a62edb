/*
 * Overrides the marker controller's spawning: after resetting a shared vertical rotation limit,
 * the chosen prefab goes to the enemy creator as an orbe or a diamond instead of being placed on
 * the marker.
 */
using UnityEngine;

public class ARBattleController : ARMarkerController {

	public EnemiesCreatorSphere enemiesCreatorSphere;

	public bool onlyYPositive = true;
	
	public override void AddObject(int index)
	{
		OrbeStaticData.ResetMaxVerticalRotation();
		
		
		
		// Indices 0 and 1 both create an orbe and index 2 a diamond; any other index matches no
		// case.
		if(prefabToLoadSTR[index]!=string.Empty)
		{
			
			Resources.UnloadUnusedAssets();
			
			switch(index)
			{
			
			case 0:
				enemiesCreatorSphere.CreateOrbe(Resources.Load<GameObject>(prefabToLoadSTR[index]),onlyYPositive);
				break;
			case 1:
				enemiesCreatorSphere.CreateOrbe(Resources.Load<GameObject>(prefabToLoadSTR[index]),onlyYPositive);
				break;
			
			case 2:
				enemiesCreatorSphere.CreateDiamond(Resources.Load<GameObject>(prefabToLoadSTR[index]),onlyYPositive);
				break;
			
			}
		}
		
	}
	
}
