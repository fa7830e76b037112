using UnityEngine;

public class CarWaypointMover : MonoBehaviour {

	public carSpawn spawner;//Reference to the spawn script 
	public float speed;
	/// <summary>
	/// Starts at index 1 because spawners place new cars under waypoint 0.
	/// </summary>
	private int i = 1;

	// Use this for initialization
	void Start () {
		i = 1;
		spawner = GameObject.Find("spawnPoints").GetComponent<carSpawn>();
	}
	
	// Update is called once per frame
	void Update () {

		// Exact equality works because MoveTowards lands on the target once it is within one step.
		if(transform.position == spawner.spawnPoints[i].transform.position)
		{
			i++;
		}
		// After the last waypoint the car heads back to index 0.
		if(i >= spawner.spawnPoints.Length)
		{
			i = 0;
		}

		gameObject.transform.LookAt(spawner.spawnPoints[i].transform);
		float step = speed * Time.deltaTime;
		transform.position = Vector3.MoveTowards(transform.position, spawner.spawnPoints[i].transform.position, step);
	}
}
