/*
 * Grows the player in stages as the eaten count rises. Each frame it reads the snapshot kept by
 * onTriggerDestroy, picks a band, and sets the player's scale, the character's move speed
 * multiplier, the camera's closest distance and the points given per eaten object.
 */
using UnityEngine;
using UnityStandardAssets.Characters.ThirdPerson;
using UnityStandardAssets.Cameras;
public class playerSize : MonoBehaviour {
	public onTriggerDestroy score;
	public GameObject player;
	public Transform coll;
	public ProtectCameraFromWallClip close;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Bands are open at both ends. For example, 25 falls between 20 and 40, giving scale 11,
		// speed 3.0, camera distance 9 and inc 3. Values of exactly 10, 20, 40, 70, 110 or 160,
		// and any value of 220 or more, match no band, so the last applied values stay.
		if (score.eatenSnapshot > -1 && score.eatenSnapshot<10 ) {
			player.transform.localScale=new Vector3 (5,1,5);
			GameObject.Find("ThirdPersonController").GetComponent<ThirdPersonCharacter>().m_MoveSpeedMultiplier=2.5f;
			close.closestDistance=7;
			// inc feeds back into scoring, because onTriggerDestroy adds it to eaten for each
			// object, so a larger player climbs faster; inc stays at 5 from the 70 band up.
			onTriggerDestroy.inc=1;
			}
		else 
		if (score.eatenSnapshot > 10 && score.eatenSnapshot<20 ) {
			player.transform.localScale=new Vector3 (8,1,8);
			GameObject.Find("ThirdPersonController").GetComponent<ThirdPersonCharacter>().m_MoveSpeedMultiplier=2.8f;
			close.closestDistance=7;
			onTriggerDestroy.inc=2;
		}else
		if (score.eatenSnapshot > 20 && score.eatenSnapshot<40 ) {
			player.transform.localScale=new Vector3 (11,1,11);
			GameObject.Find("ThirdPersonController").GetComponent<ThirdPersonCharacter>().m_MoveSpeedMultiplier=3.0f;
			close.closestDistance=9;
			onTriggerDestroy.inc=3;
		}else
		if (score.eatenSnapshot > 40 && score.eatenSnapshot<70 ) {
			player.transform.localScale=new Vector3 (17,1,17);
			GameObject.Find("ThirdPersonController").GetComponent<ThirdPersonCharacter>().m_MoveSpeedMultiplier=3.3f;
			close.closestDistance=15;
			onTriggerDestroy.inc=4;
		}else
		if (score.eatenSnapshot > 70 && score.eatenSnapshot<110 ) {
			player.transform.localScale=new Vector3 (23,1,23);
			GameObject.Find("ThirdPersonController").GetComponent<ThirdPersonCharacter>().m_MoveSpeedMultiplier=3.5f;
			close.closestDistance=20;
			onTriggerDestroy.inc=5;
		}else
		if (score.eatenSnapshot > 110 && score.eatenSnapshot<160 ) {
			player.transform.localScale=new Vector3 (33,1,33);
			GameObject.Find("ThirdPersonController").GetComponent<ThirdPersonCharacter>().m_MoveSpeedMultiplier=3.8f;
			close.closestDistance=25;
			onTriggerDestroy.inc=5;
		}else
		if (score.eatenSnapshot > 160 && score.eatenSnapshot<220 ) {
			player.transform.localScale=new Vector3 (42,1,42);
			GameObject.Find("ThirdPersonController").GetComponent<ThirdPersonCharacter>().m_MoveSpeedMultiplier=4.0f;
			close.closestDistance=30;
			onTriggerDestroy.inc=5;
		}
	}
}
