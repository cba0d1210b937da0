/*
 * Lets a player-tagged object get in and out of a helicopter. The trigger callbacks track whether
 * the player is in range and show the enter prompt. ActiveVehicle hides the player and root UI and
 * turns on the cameras, effects and control scripts. DeactiveVehicle switches those off again and
 * restores the player. ActiveVehicle does nothing unless OnTriggerEnter has already set
 * insideTrigger.
 */
using UnityEngine;

public class EnterApacheHelicopter : MonoBehaviour {

public GameObject Apache; 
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

/// <summary>
/// Set only by the trigger callbacks for colliders tagged "Player", so entry works only while the
/// player is inside this object's trigger.
/// </summary>
private bool insideTrigger;
int key_pressed;

void OnTriggerEnter(Collider other) {
		if (other.tag == "Player")
		{
		insideTrigger = true;
		ENTER.SetActive(true);
        ScoreFlash.Push ("PRESS ENTER TO FlY HELICOPTER");
		}
		
		
	}
	
	void OnTriggerExit(Collider other) {
	    if (other.tag =="Player")
		{
			insideTrigger = false;
			ENTER.SetActive(false);
		}
	}
	
	public void ActiveVehicle (){

		if (insideTrigger) 
		{
				 Player.SetActive(false);
				 // The hidden player is parented to this object, so its position follows this
				 // object's movement until it is unparented on exit.
				 Player.transform.parent = this.transform;
				 RootUI.SetActive(false);


				TRDCamera.SetActive(true);
				CockpitCamera.SetActive(true);
				Exhausts.SetActive(true);
				SpinningPropellers.SetActive(true);
				Exhausts.SetActive(true);
				EXIT.SetActive(true);
				ENTER.SetActive(false);


				// GameObject.Find searches by name on every call and returns only active objects,
				// so an inactive or renamed "Apache" makes GetComponent throw.
				GameObject.Find("Apache").GetComponent<ChopperController>().enabled = true;
				GameObject.Find("Apache").GetComponent<CameraSwitcerForDemoScene2>().enabled = true;
				GameObject.Find("Apache").GetComponent<ChopperJoystick>().enabled = true;
		}
	}
	
	/// <summary>
	/// There is no insideTrigger check here, so calling this while on foot still switches the
	/// cameras and scripts off and shows the player and UI.
	/// </summary>
	public void DeactiveVehicle (){

         TRDCamera.SetActive(false);
		 CockpitCamera.SetActive(false);
		 SpinningPropellers.SetActive(false);
		 Exhausts.SetActive(false);


		 GameObject.Find("Apache").GetComponent<ChopperController>().enabled = false;
		 GameObject.Find("Apache").GetComponent<CameraSwitcerForDemoScene2>().enabled = false;
		 GameObject.Find("Apache").GetComponent<ChopperJoystick>().enabled = false;

		 RootUI.SetActive(true);
				 Player.SetActive(true);
				 EXIT.SetActive(false);

				 // Unparenting after reactivation leaves the player at its current world position
				 // rather than carried along further.
				 Player.transform.parent = null;
	}

	
}
