/*
 * Switches the player between walking and riding Motorbike1. The trigger callbacks track whether
 * the player is in range and show or hide the enter button. ActiveVehicle runs only while the
 * player is in range. It hides the walking player and the HUD anchors, parents the player and the
 * weather to the bike, and turns on the bike's controls, camera and scripts. DeactiveVehicle
 * undoes these steps and parents the weather back to the player.
 */
using UnityEngine;



public class EnterBike : MonoBehaviour {
	
	public GameObject Player;
	public GameObject Motorbike1;
	public GameObject Weather;
	


	public GameObject PlayerMOTORBIKE;






public GameObject AnchorTopRight;
public GameObject AnchorBottomRight;
public GameObject AnchorBottomLeft;


public	GameObject MainCameraMOTO;

	public	GameObject BikeControls;
	
	public GameObject ExitVehicleButtonBike;
	public GameObject EnterVehicleButtonBike;

	
	
	/// <summary>
	/// Only the trigger callbacks change this flag, so the bike can be entered only while the
	/// player stands in range.
	/// </summary>
	bool insideTrigger = false;
	int key_pressed = 0;
	
	
	void OnTriggerEnter(Collider other) {
		if (other.tag == "Player") {
			insideTrigger = true;



			



			EnterVehicleButtonBike.SetActive (true);
	
			ScoreFlash.Push("PRESS ENTER TO GET ON SPEED BIKE");

		}
	}
	void OnTriggerExit(Collider other) {
		if (other.tag == "Player") {
			insideTrigger = false;





			EnterVehicleButtonBike.SetActive (false);
			
		}
	}
	
	public void ActiveVehicle () {
		if (insideTrigger == true) {
			


			Player.SetActive (false);
			
			// The hidden player moves with the bike, so on exit it reappears wherever the bike has
			// been ridden.
			Player.transform.parent = Motorbike1.transform;
			Weather.transform.parent = Motorbike1.transform;



		
			ExitVehicleButtonBike.SetActive (true);


			EnterVehicleButtonBike.SetActive (false);



		







			AnchorTopRight.SetActive (false);
			AnchorBottomRight.SetActive (false);
			AnchorBottomLeft.SetActive (false);


			BikeControls.SetActive (true);
		





			PlayerMOTORBIKE.SetActive (true);

			MainCameraMOTO.SetActive (true);



			// Each call finds the bike by name, so the scene needs an object named exactly
			// Motorbike1.
			GameObject.Find ("Motorbike1").GetComponent<BikeControl>().enabled = true;

			GameObject.Find ("Motorbike1").GetComponent<BikeGUI>().enabled = true;

			GameObject.Find ("Motorbike1").GetComponent<AudioSource>().enabled = true;








			}
	}




	/// <summary>
	/// This method has no range check, so the exit button alone decides when it runs.
	/// </summary>
	public void DeactiveVehicle () {


			BikeControls.SetActive (false);
		


		PlayerMOTORBIKE.SetActive (false);
		
		MainCameraMOTO.SetActive (false);


		
		AnchorTopRight.SetActive (true);
		AnchorBottomRight.SetActive (true);
		AnchorBottomLeft.SetActive (true);
		
		
		
		Player.SetActive (true);





	
		Player.transform.parent = null;
		
		Weather.transform.parent = Player.transform;
		

		
		
		ExitVehicleButtonBike.SetActive (false);



		
		GameObject.Find ("Motorbike1").GetComponent<BikeControl>().enabled = false;


		GameObject.Find ("Motorbike1").GetComponent<BikeGUI>().enabled = false;





		GameObject.Find ("Motorbike1").GetComponent<AudioSource>().enabled = false;




	}
	
}
