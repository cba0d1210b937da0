/*
 * Lets a player-tagged object get in and out of a tank. The trigger callbacks set insideTrigger
 * and show the enter button. ActiveVehicle hides the player and root UI, shows the tank cameras
 * and enables five scripts found by name: camera switching, driving, the main gun, HUD and gun
 * handling. DeactiveVehicle disables the same five scripts and restores the player and UI.
 */
using UnityEngine;

public class Entertanknew : MonoBehaviour {

public GameObject ExitVehicleButtonTank;
public GameObject EnterVehicleButtonTank; 
public GameObject RootUI;
public GameObject Tank;
public GameObject Player;
public GameObject MainCameratank;
public GameObject otherCamera1;

/// <summary>
/// Gates ActiveVehicle so the tank can be entered only while a "Player"-tagged collider is inside
/// the trigger.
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
				// Parenting the hidden player to Tank carries it along, so on exit it stands where
				// the tank ended up.
				Player.transform.parent = Tank.transform;
				RootUI.SetActive(false);
				MainCameratank.SetActive(true);
				otherCamera1.SetActive(true);
				GameObject.Find("Tank").GetComponent<CameraSwitcerForDemoScene1>().enabled = true;
				GameObject.Find("Tank").GetComponent<TankController>().enabled = true;
				GameObject.Find("MainGun").GetComponent<TankGunController>().enabled = true;
				// Every GameObject.Find call searches by name and sees only active objects, so
				// "Tank" and "MainGun" must be active with these components attached.
				GameObject.Find("Tank").GetComponent<TankHUD>().enabled = true;
				GameObject.Find("Tank").GetComponent<GunHanddle>().enabled = true;
		}
	}
	
	/// <summary>
	/// Disables the same components ActiveVehicle enabled, with no insideTrigger check.
	/// </summary>
	public void DeactiveVehicle (){
				 ExitVehicleButtonTank.SetActive(false);
				 MainCameratank.SetActive(false);
				 otherCamera1.SetActive(false);

				 GameObject.Find("Tank").GetComponent<TankController>().enabled = false;
		         GameObject.Find("Tank").GetComponent<CameraSwitcerForDemoScene1>().enabled = false;
		         GameObject.Find("MainGun").GetComponent<TankGunController>().enabled = false;
				 GameObject.Find("Tank").GetComponent<TankHUD>().enabled = false;
				 GameObject.Find("Tank").GetComponent<GunHanddle>().enabled = false;
				
				 RootUI.SetActive(true);
				 Player.SetActive(true);
				 Player.transform.parent = null;
	}

	
}
