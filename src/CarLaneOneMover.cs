using UnityEngine;

public class CarLaneOneMover : MonoBehaviour {
	
	public carSpawn1 spawner;//Reference to the spawn script 
	public float speed;
	/// <summary>
	/// Begins at waypoint 1, since carSpawn1 parents new cars to waypoint 0.
	/// </summary>
	private int i = 1;
	
	// Use this for initialization
	void Start () {
		i = 1;
		spawner = GameObject.Find("1spawnPoints").GetComponent<carSpawn1>();
	}
	
	// Update is called once per frame
	void Update () {
		
		// MoveTowards snaps onto the target when within one step, so exact equality is reached.
		if(transform.position == spawner.spawnPoints[i].transform.position)
		{
			i++;
		}
		// Wraps to waypoint 0 after passing the last one.
		if(i >= spawner.spawnPoints.Length)
		{
			i = 0;
		}
		
		gameObject.transform.LookAt(spawner.spawnPoints[i].transform);
		float step = speed * Time.deltaTime;
		transform.position = Vector3.MoveTowards(transform.position, spawner.spawnPoints[i].transform.position, step);
	}
}
