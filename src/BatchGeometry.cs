/*
 * Merges eight groups of scene objects into static batches when the scene wakes, each group under
 * the root with the same number, and then removes its own game object.
 */
using UnityEngine;

public class BatchGeometry : MonoBehaviour {

	public GameObject root1;
	public GameObject root2;
	public GameObject root3;
	public GameObject root4;
	public GameObject root5;
	public GameObject root6;
	public GameObject root7;
	public GameObject root8;

	public GameObject[] group1;
	public GameObject[] group2;
	public GameObject[] group3;
	public GameObject[] group4;
	public GameObject[] group5;
	public GameObject[] group6;
	public GameObject[] group7;
	public GameObject[] group8;

	/// <summary>
	/// Each groupN is combined with rootN, so the arrays and roots are paired only by their number.
	/// </summary>
	void Awake () {
		StaticBatchingUtility.Combine(group1, root1);
		StaticBatchingUtility.Combine(group2, root2);
		StaticBatchingUtility.Combine(group3, root3);
		StaticBatchingUtility.Combine(group4, root4);
		StaticBatchingUtility.Combine(group5, root5);
		StaticBatchingUtility.Combine(group6, root6);
		StaticBatchingUtility.Combine(group7, root7);
		StaticBatchingUtility.Combine(group8, root8);

		// The whole game object is destroyed, not just this component, so this holder should carry
		// nothing else that must stay in the scene.
		Destroy(this.gameObject);
	}
}
