using UnityEngine;

public class CutoffFader : MonoBehaviour {



	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Cutoff sweeps from 0 to about 0.99 every 10 seconds; at 25 s it is 5/10.1 = 0.495.
		float x = Time.timeSinceLevelLoad%10/10.1f;
		GetComponent<Renderer>().material.SetFloat("_Cutoff",x);

	}
}
