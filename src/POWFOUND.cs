/*
 * When the player enters the trigger, flashes mission-complete messages and activates the XP
 * object.
 */
using UnityEngine;

public class POWFOUND : MonoBehaviour {
	
	public GameObject Player;
	public GameObject XP;
	
	bool insideTrigger = false;
	
	
	void OnTriggerEnter(Collider other) {
		if (other.tag == "Player") {
			insideTrigger = true;






			ScoreFlash.Push("MISSION COMPLETE");



			ScoreFlash.Push("GOOD JOB YOU FOUND THE HOSTAGE POW");
			

			ScoreFlash.Push("5000 XP");





			XP.SetActive (true);


		}
	}
}
