/*
 * Switches the player between walking and driving the car. A trigger collider reports when an
 * object tagged "Player" is in range, and this shows or hides the enter button. ActiveVehicle acts
 * only while the player is in range: it hides the player and main UI, attaches the player and
 * weather to the car, and turns on the driving camera, touch controls and speedometer.
 * DeactiveVehicle reverses these steps.
 */
using UnityEngine;

public class Enterrgkcar : MonoBehaviour
{       
    public GameObject RGKCar;
        public GameObject _GameCamera;
        public GameObject TB_ResetVehicle;
        public GameObject TB_Camera;
        public GameObject TB_Throttle;
        public GameObject TB_Brake;
        public GameObject TW_SteeringWheel;
        public GameObject TB_Pause;
        public GameObject TB_Mirror;
        public GameObject TB_Misc1;
        public GameObject Driver;
        public GameObject Player;
        public GameObject Weather;
        public GameObject _BlobShadow;
        public GameObject RootUI;
        public GameObject EnterVehicleButtonCar;
        public GameObject ExitVehicleButtonCar;
        /// <summary>
        /// Set and cleared only by the trigger callbacks; ActiveVehicle does nothing while it is
        /// false.
        /// </summary>
        private bool insideTrigger ;
        private int key_pressed;
        void OnTriggerEnter(Collider other)
        {
            if (other.tag == "Player")
            {
                insideTrigger = true;
                EnterVehicleButtonCar.SetActive(true);
                ScoreFlash.Push ("PRESS ENTER TO GET IN CAR");

            }
        }
        void OnTriggerExit(Collider other)
        {
   
            if (other.tag == "Player")
            {
                insideTrigger = false;
                EnterVehicleButtonCar.SetActive(false);
            }
        }
    
    
     
    /// <summary>
    /// Called with no arguments, so it can be wired to the enter button shown in OnTriggerEnter.
    /// </summary>
    public void ActiveVehicle() {
             
            // -------------------------------GETTING IN
            
			
            if (insideTrigger) {

                        Player.SetActive(false);
                        // Parenting the hidden player to the car keeps it moving with the car, so
                        // it reappears at the car's location on exit.
                        Player.transform.parent = RGKCar.transform;
                        // Weather follows the car while driving and returns to the player on exit.
                        Weather.transform.parent = RGKCar.transform;
                        ExitVehicleButtonCar.SetActive(true);
                        EnterVehicleButtonCar.SetActive(false);
                        RootUI.SetActive(false);
      
                        //camera
                        _BlobShadow.SetActive(true);
                        Driver.SetActive(true);
                        _GameCamera.GetComponent<Camera>().enabled = true;
                        

                        //ui control
                        TB_ResetVehicle.SetActive(true);
                        TB_Camera.SetActive(true);
                        TB_Throttle.SetActive(true);
                        TB_Brake.SetActive(true);
                        TW_SteeringWheel.SetActive(true);
                        TB_Pause.SetActive(true);
                        TB_Mirror.SetActive(true);
                        TB_Misc1.SetActive(true);
                        // Looks up the car by name on each call, so an active object named
                        // "RGKCar" must exist.
                        GameObject.Find("RGKCar").GetComponent<SpeedometerUI> ().enabled = true;
                        GameObject.Find("RGKCar").GetComponent<SpeedometerUIVehicleConnector> ().enabled = true;


               }
		}

    /// <summary>
    /// Unlike ActiveVehicle, this has no insideTrigger check and runs whenever it is called.
    /// </summary>
    public void DeactiveVehicle()
    {
       
              
        // -------------------------------EXITING
                _BlobShadow.SetActive(false);
                ExitVehicleButtonCar.SetActive(false);
                Driver.SetActive(false);

                RootUI.SetActive(true);
                Player.SetActive(true);
                // Clearing the parent keeps the player's world position, leaving it where the car
                // stopped.
                Player.transform.parent = null;
                Weather.transform.parent = Player.transform;
                _GameCamera.GetComponent<Camera>().enabled = false;
                TB_ResetVehicle.SetActive(false);
                TB_Camera.SetActive(false);
                TB_Throttle.SetActive(false);
                TB_Brake.SetActive(false);
                TW_SteeringWheel.SetActive(false);
                TB_Pause.SetActive(false);
                TB_Mirror.SetActive(false);
                TB_Misc1.SetActive(false);

                GameObject.Find("RGKCar").GetComponent<SpeedometerUI> ().enabled = false;
                GameObject.Find("RGKCar").GetComponent<SpeedometerUIVehicleConnector> ().enabled = false;

    }

    }
