/*
 * Sums the count of every enemy creator each frame and shows the total as "Foe: N".
 */
using UnityEngine;
using UnityEngine.UI;

public class EnemiesCounter : MonoBehaviour {

	public EnemyCreator[] enemiesCreators;
	public Text counterLabel;

	// Update is called once per frame
	void Update () 
	{
		int total = 0;
		foreach(EnemyCreator ec in enemiesCreators)
		{
			total+=ec.count;
		}
		counterLabel.text = "Foe: "+total;
	}
}
