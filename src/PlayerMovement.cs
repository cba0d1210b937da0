/*
 * Ends the mission when this object enters a trigger on an object named "Goal". It hides the
 * weapon camera and gameplay UI, shows the XP object, and turns off mobile input and camera
 * control. It then flashes two messages, shows the ranking canvas three seconds later, and unlocks
 * the next level using the scene name cached in Start.
 */
using UnityEngine;
using System.Collections;

public class PlayerMovement : MonoBehaviour {
    public GameObject FPSCamera;
    public GameObject WeaponCamera;
    public GameObject MissionCompleteXP;
    public GameObject RootUI;
    public GameObject Canvas;
    public GameObject CanvasRankingMissionComplete;
    protected string currentLevel;
    protected int worldIndex;
    protected int levelIndex;

	// Use this for initialization
	void Start () {
        currentLevel = Application.loadedLevelName;
    }

    void OnTriggerEnter(Collider other) {
        if(other.gameObject.name == "Goal") {
            WeaponCamera.SetActive(false);
            MissionCompleteXP.SetActive(true);
            RootUI.SetActive(false);
            Canvas.SetActive(false);
            GameObject.Find("AdvancedPlayerMobilenew").GetComponent<vp_FPInputMobile>().enabled = false;
            FPSCamera.GetComponent<vp_FPCamera>().enabled = false;
            StartCoroutine(ShowMissionComplete());
            UnlockLevels();
        }
    }

    protected void UnlockLevels() {
        for(int i = 0; i < LockLevel.worlds; i++) {
            for (int j = 1; j < LockLevel.levels; j++) {
                // For example, scene "Level2.3" matches at i=1, j=3 and stores "level2:4" as 1.
                // Because j starts at 1, the stored level index ranges from 2 to LockLevel.levels.
                if(currentLevel == "Level" + (i + 1).ToString() + "." + j.ToString()) {
                    worldIndex = i + 1;
                    levelIndex = j + 1;
                    PlayerPrefs.SetInt("level" + worldIndex.ToString() + ":" + levelIndex.ToString(), 1);
                }
            }
        }
    }

    IEnumerator ShowMissionComplete() {
        ScoreFlash.Push("MISSION COMPLETE");
        ScoreFlash.Push("500 XP");
        yield return new WaitForSeconds(3f);
        CanvasRankingMissionComplete.SetActive(true);
    }
}
