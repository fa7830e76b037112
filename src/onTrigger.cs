/*
 * Pushes its body upward on every physics step, and gives objects tagged aboveGround a Rigidbody
 * while they are inside its trigger.
 */
using UnityEngine;

public class onTrigger : MonoBehaviour {
	public Rigidbody body;
	public float gravityForce = 0.099f;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void FixedUpdate()
	{
		// The force acts along +y with the default force mode, 0.099 unless changed in the
		// Inspector.
		body.AddForce (0,gravityForce,0);
	}
	void OnTriggerEnter(Collider other)
	{
		if(other.tag=="aboveGround")
		{
		other.gameObject.AddComponent(typeof(Rigidbody));
		}
	}
	void OnTriggerExit(Collider other)
	{
		if(other.tag=="aboveGround")
		{
			Destroy(other.GetComponent<Rigidbody>());
		}
	}
}
