using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class carSpawn : MonoBehaviour {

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
	/// Spawns one car every 5 seconds until 20 have been spawned, then keeps waking without
	/// spawning.
	/// </summary>
	IEnumerator spawnAgain()
	{
		if(number < 20)
		{
			Instantiate(spawnObject, spawnPoints[0].transform);
			number++;
		}
		yield return new WaitForSeconds(5);

		// Restarts itself by name, so the loop runs for as long as this object lives.
		StartCoroutine("spawnAgain");
	}
}
