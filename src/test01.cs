using UnityEngine;

public class test01 : MonoBehaviour {

	public GameObject pref;
	
	// Use this for initialization
	void Start () {
	
		for( int i=0; i<2000; i++)
		{
			Instantiate (pref);	
		}
		
	}
}
