/*
 * While a "Player"-tagged collider is inside this trigger, the on-screen UI is swapped. Entry
 * hides the enter/exit button canvas and three anchor objects and shows RootUIvehicles. Exit
 * restores them.
 */
using UnityEngine;

public class StarCruiserSpawn : MonoBehaviour {
	
		public GameObject HeroHDWeapons;
		public GameObject RootUIvehicles;

    	public GameObject CanvasEnterExitButtons;

    	public GameObject AnchorTopLeft;
    	public GameObject AnchorTopRight;
    	public GameObject AnchorBottomRight;
	
		private bool insideTrigger;
		private int key_pressed;
	

	
	void OnTriggerEnter (Collider other) {
        if (other.tag == "Player") {
        insideTrigger = true;
 

 	    CanvasEnterExitButtons.SetActive(false);

    	AnchorTopLeft.SetActive(false);
    	AnchorTopRight.SetActive(false);
    	AnchorBottomRight.SetActive(false);

  	    RootUIvehicles.SetActive(true);

        ScoreFlash.Push ("PRESS ENTER FOR VEHICLE MENU");
        }
  		}

    void OnTriggerExit (Collider other) {
        if (other.tag == "Player") {
 
            insideTrigger = false;



    	    // Exit reverses every toggle made on entry, so the two handlers must change in step.
    	    CanvasEnterExitButtons.SetActive(true);

    	AnchorTopLeft.SetActive(true);
    	AnchorTopRight.SetActive(true);
    	AnchorBottomRight.SetActive(true);


 	    RootUIvehicles.SetActive(false);

        }
  }

}
