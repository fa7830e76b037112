using UnityEngine;
using UnityEngine.UI;
public class onTriggerDestroy : MonoBehaviour {
	public static int inc = 1;
	public int eatenSnapshot;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Copied every frame so playerSize reads the count through this instance.
		eatenSnapshot = blackHoleGameplay.eaten;
	}
	void OnTriggerEnter (Collider other)
	{
		if (other.tag == "aboveGround") {
			// Points per swallow come from inc, which playerSize raises with the hole's size tier.
			blackHoleGameplay.eaten+= inc;
			Destroy(other.gameObject);
		}
	}
}
