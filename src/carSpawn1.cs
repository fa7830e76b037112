using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class carSpawn1 : MonoBehaviour {

	//Will store all the spawn point
	public GameObject[] spawnPoints;
	public GameObject spawnObject;
	public static int number;
	
	// Use this for initialization
	void Start () {
		number = 0;
		StartCoroutine("spawnAgain");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// One car every 5 seconds until 10 have been spawned; the static counter is reset in Start.
	/// </summary>
	IEnumerator spawnAgain()
	{
		if(number < 10)
		{
			Instantiate(spawnObject, spawnPoints[0].transform);
			number++;
		}
		yield return new WaitForSeconds(5);
		
		// Restarting by name keeps the 5 second loop alive indefinitely.
		StartCoroutine("spawnAgain");
	}
}
