/*
 * Spawns 2000 copies of a prefab and caches each one's test02b component in a list, then an array.
 * Every frame it moves each copy forward by Time.deltaTime.
 */
using UnityEngine;
using System.Collections.Generic;

public class test02 : MonoBehaviour {

	public GameObject pref;
	public test02b[] arraymethod;
	public List<test02b> listmethod = new List<test02b>();

	// Use this for initialization
	void Start () {
		
		for( int i=0; i<2000; i++)
		{
			listmethod.Add( (Instantiate (pref) as GameObject).GetComponent<test02b>() );
		}
	
		arraymethod = listmethod.ToArray ();
	}
	
	// Update is called once per frame
	void Update () {
	
		for( int i=0; i<2000; i++)
		{
			arraymethod[i].transform.Translate( Vector3.forward * Time.deltaTime);
		}
	}
}
