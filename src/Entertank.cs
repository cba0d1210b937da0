/*
 * Lets a player-tagged object get in and out of a tank. The trigger callbacks set insideTrigger
 * and show the enter button. ActiveVehicle then swaps the player and root UI for the tank cameras
 * and enables the tank, camera and gun scripts. DeactiveVehicle undoes those steps.
 */
using UnityEngine;

public class Entertank : MonoBehaviour {

public GameObject ExitVehicleButtonTank;
public GameObject EnterVehicleButtonTank; 
public GameObject RootUI;
public GameObject Tank;
public GameObject Player;
public GameObject MainCameratank;
public GameObject otherCamera1;

/// <summary>
/// Written only for colliders tagged "Player"; ActiveVehicle refuses to act while it is false.
/// </summary>
private bool insideTrigger;
int key_pressed;

void OnTriggerEnter(Collider other) {
		if (other.tag == "Player")
		{
		insideTrigger = true;
		EnterVehicleButtonTank.SetActive(true);
        ScoreFlash.Push ("PRESS ENTER TO DRIVE TANK");
		}
		
		
	}
	
	void OnTriggerExit(Collider other) {
	    if (other.tag =="Player")
		{
			insideTrigger = false;
			EnterVehicleButtonTank.SetActive(false);
		}
	}
	
	public void ActiveVehicle (){
		
		if (insideTrigger) 
		{
				ExitVehicleButtonTank.SetActive(true);
				EnterVehicleButtonTank.SetActive(false);
				Player.SetActive(false);
				// Parenting to Tank makes the hidden player move with the tank, so it reappears
				// where the tank has driven.
				Player.transform.parent = Tank.transform;
				MainCameratank.SetActive(true);
				otherCamera1.SetActive(true);
				RootUI.SetActive(false);
				GameObject.Find("Tank").GetComponent<CameraSwitcerForDemoScene1>().enabled = true;
				GameObject.Find("Tank").GetComponent<TankController>().enabled = true;
				// The gun script is looked up on a separate object named "MainGun"; Find returns
				// only active objects, so it must be active in the scene.
				GameObject.Find("MainGun").GetComponent<TankGunController>().enabled = true;
		}
	}
	
	/// <summary>
	/// Runs without checking insideTrigger, so it can be called at any time to put the player back
	/// on foot.
	/// </summary>
	public void DeactiveVehicle (){
				 ExitVehicleButtonTank.SetActive(false);
				 MainCameratank.SetActive(false);
				 otherCamera1.SetActive(false);

				 GameObject.Find("Tank").GetComponent<TankController>().enabled = false;
		         GameObject.Find("Tank").GetComponent<CameraSwitcerForDemoScene1>().enabled = false;
		         GameObject.Find("MainGun").GetComponent<TankGunController>().enabled = false;
				
				 Player.SetActive(true);
				 Player.transform.parent = null;
				 RootUI.SetActive(true);
	}

	
}
