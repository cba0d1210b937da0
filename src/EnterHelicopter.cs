/*
 * Lets the player board and leave a helicopter. Entry and exit of a "Player"-tagged collider set
 * insideTrigger and toggle the ENTER prompt. ActiveVehicle acts only while insideTrigger is true:
 * it hides the player, parents it to Maverick, swaps UI and weapon objects, turns on cameras and
 * effects, and enables the chopper scripts. DeactiveVehicle reverses these steps and unparents the
 * player.
 */
using UnityEngine;

public class EnterHelicopter : MonoBehaviour {
	  	
		public GameObject Maverick;
		public GameObject TRDCamera;
		public GameObject CockpitCamera;
		public GameObject Exhausts;
		public GameObject SpinningPropellers;
		public GameObject MainPropeller;
		public GameObject Tail_Propellers;

		public GameObject Player;
		public GameObject RootUI;
    	public GameObject ENTER;
    	public GameObject EXIT;


		public GameObject HELIGUN;
		public GameObject Tank;
	
		private bool insideTrigger;
		private int key_pressed;
	

	
	void OnTriggerEnter (Collider other) {
        if (other.tag == "Player") {
        insideTrigger = true;
        ENTER.SetActive(true);

        ScoreFlash.Push ("PRESS ENTER TO FlY HELICOPTER");
        }
  		}
	
    void OnTriggerExit (Collider other) {
        if (other.tag == "Player") {
 
            insideTrigger = false;
            ENTER.SetActive(false);

        }
  }
	


	
	public void ActiveVehicle () {

		if (insideTrigger ) {



		Player.SetActive(false);
		// Parenting the hidden player to Maverick makes it move with the helicopter, so it
		// reappears near the helicopter on exit.
		Player.transform.parent = Maverick.transform;
		RootUI.SetActive(false);

		HELIGUN.SetActive(false);
		Tank.SetActive(true);

		TRDCamera.SetActive(true);
		CockpitCamera.SetActive(true);
		Exhausts.SetActive(true);

		SpinningPropellers.SetActive(true);
		Exhausts.SetActive(true);

		EXIT.SetActive(true);
		ENTER.SetActive(false);

			

			// Finds the helicopter by name instead of through the Maverick field. An active object
			// named "Maverick" with all three components must exist, or these lines throw.
			GameObject.Find("Maverick").GetComponent<ChopperController>().enabled = true;
			GameObject.Find("Maverick").GetComponent<CameraSwitcerForDemoScene1>().enabled = true;
			GameObject.Find("Maverick").GetComponent<ChopperJoystick>().enabled = true;
		
			
		}
}



	public void DeactiveVehicle () {
		


		TRDCamera.SetActive(false);
		CockpitCamera.SetActive(false);
		SpinningPropellers.SetActive(false);
		Exhausts.SetActive(false);
		
		GameObject.Find("Maverick").GetComponent<ChopperController>().enabled = false;
		GameObject.Find("Maverick").GetComponent<CameraSwitcerForDemoScene1>().enabled = false;
		GameObject.Find("Maverick").GetComponent<ChopperJoystick>().enabled = false;




		RootUI.SetActive(true);
		Player.SetActive(true);
		EXIT.SetActive(false);

		Tank.SetActive(false);
		HELIGUN.SetActive(true);
		

		Player.transform.parent = null;


		}
}
