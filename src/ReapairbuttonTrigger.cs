/*
 * Shows the repair button and pushes a "REPAIR CAR" flash when a Player-tagged collider enters
 * this trigger, and hides the button when it leaves.
 */
using UnityEngine;

public class ReapairbuttonTrigger : MonoBehaviour {

	private bool insideTrigger;
	public GameObject RepairCarButton;

	void OnTriggerEnter (Collider other) {

		
		// Colliders with any other tag are ignored.
		if(other.tag == "Player")
		{
			insideTrigger = true;
			ActiveVehicle();
		
		}
	}
	
	void OnTriggerExit (Collider other) {

		
		if(other.tag == "Player")
		{
			insideTrigger = false;
			DeactiveVehicle();
		}
	}
	
	public void ActiveVehicle() {
		RepairCarButton.SetActive(true);
		ScoreFlash.Push("REPAIR CAR");

		
	}
	
	public void DeactiveVehicle() {
		RepairCarButton.SetActive(false);


		
	}
	
}
