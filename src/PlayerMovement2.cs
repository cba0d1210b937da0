/*
 * Ends the mission when the player touches an object named Goal. It hides the HUD and turns off
 * input, shows the XP messages and the delayed ranking canvas, and saves the next level's unlock.
 */
using UnityEngine;
using System.Collections;

public class PlayerMovement2 : MonoBehaviour {

	public GameObject WeaponCamera;


	public GameObject MissionCompleteXP;

	public GameObject RootUI;

	public GameObject Canvas;



	public GameObject CanvasRankingMissionComplete;



	protected string currentLevel;
	protected int worldIndex;
	protected int levelIndex;
	

	
	
	void Start () {

		currentLevel = Application.loadedLevelName;


	}

	private void OnTriggerEnter(Collider other) {


		if (other.gameObject.name == "Goal"  ) {
			
			  WeaponCamera.SetActive (false);


			MissionCompleteXP.SetActive (true);

			RootUI.SetActive (false);

			Canvas.SetActive (false);





			GameObject.Find ("AdvancedPlayerMobilenew").GetComponent<vp_FPInputMobile>().enabled = false;





			StartCoroutine(ShowMissionComplete());

			UnlockLevels();


		
		}





		

	}


	
	
	/// <summary>
	/// Scene names must follow LevelW.L. For Level2.3 the loop matches at j=1 and i=3, then stores
	/// key level2:4 as 1. A level number of 0 or of LockLevel.levels and above never matches.
	/// </summary>
	protected void UnlockLevels() {
		for (int j=0; j < LockLevel.worlds; j++) {
			for (int i = 1; i < LockLevel.levels; i++) {
				if (currentLevel == "Level" + (j + 1).ToString () + "." + i.ToString ()) { //Check for current level in loop
					worldIndex = j+1;
					levelIndex = i+1; 
					PlayerPrefs.SetInt ("level" + worldIndex.ToString () + ":" + levelIndex.ToString (), 1); //Player has reached next level so save as playerpref
				}
				
			}
			
		}
	}


	
	
	
	IEnumerator ShowMissionComplete() {






		ScoreFlash.Push("MISSION COMPLETE");
		ScoreFlash.Push("500 XP");




		// The ranking canvas appears three seconds after the XP messages.
		yield return new WaitForSeconds(3.0f);
	
		



			CanvasRankingMissionComplete.SetActive(true);


	
	}





}
