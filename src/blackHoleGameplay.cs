using UnityEngine;

public class blackHoleGameplay : MonoBehaviour {

	/// <summary>
	/// Static, so it survives scene reloads; main.Start resets it to zero.
	/// </summary>
	public static int eaten = 0;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
