/*
 * Plays the ramp-door animation forward when the player enters this trigger and backward when the
 * player leaves, with the same sound both times.
 */
using UnityEngine;

public class CargoDoorTrigger : MonoBehaviour {
	
	public AudioClip chestSound;
	public GameObject RampDoorsOpen;



	void OnTriggerEnter (Collider col) {
		if (col.gameObject.tag == "Player") {	
			AudioSource.PlayClipAtPoint(chestSound, transform.position);
			RampDoorsOpen.animation["RampDoorsOpen"].speed = 1;
			RampDoorsOpen.animation.Play();

		}


	}



	
	void OnTriggerExit (Collider col) {
		if (col.gameObject.tag == "Player") {	
			AudioSource.PlayClipAtPoint(chestSound, transform.position);
			// A speed of -1 runs the same clip backward, which closes the doors.
			RampDoorsOpen.animation["RampDoorsOpen"].speed = -1;
			RampDoorsOpen.animation.Play();

		}

	
	}


	





}
