/*
 * Returns a uniformly random point inside the box given by two corner vectors, using one
 * Random.Range call per axis.
 */
using UnityEngine;

public static class Utilites
{
	public static Vector3 generateNewPosition(Vector3 minRegions, Vector3 maxRegions)
	{
		return new Vector3(UnityEngine.Random.Range(minRegions.x, maxRegions.x), UnityEngine.Random.Range(minRegions.y, maxRegions.y), UnityEngine.Random.Range(minRegions.z, maxRegions.z));
	}
	
}
