using UnityEngine;

public class CarLaneTwoMover : MonoBehaviour {
	
	public carSpawn2 spawner;//Reference to the spawn script 
	public float speed;
	/// <summary>
	/// Begins at waypoint 1 because carSpawn2 parents cars to waypoint 0.
	/// </summary>
	private int i = 1;
	
	// Use this for initialization
	void Start () {
		i = 1;
		spawner = GameObject.Find("2spawnPoints").GetComponent<carSpawn2>();
	}
	
	// Update is called once per frame
	void Update () {
		
		// Exact match is reached because MoveTowards returns the target when it is within one
		// step.
		if(transform.position == spawner.spawnPoints[i].transform.position)
		{
			i++;
		}
		// Loops back to the first waypoint after the last.
		if(i >= spawner.spawnPoints.Length)
		{
			i = 0;
		}
		
		gameObject.transform.LookAt(spawner.spawnPoints[i].transform);
		float step = speed * Time.deltaTime;
		transform.position = Vector3.MoveTowards(transform.position, spawner.spawnPoints[i].transform.position, step);
	}
}
