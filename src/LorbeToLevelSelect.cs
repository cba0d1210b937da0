/*
 * Parameterless public methods that either load a scene by build index or switch the kills view on
 * and off. The two kills methods set the same four objects to opposite states, so each undoes the
 * other, and both play ButtonSound through the AudioSource on this GameObject.
 */
using UnityEngine;

public class LorbeToLevelSelect : MonoBehaviour {
	public GameObject ShowKills;
	public GameObject CloseKillsButton;
	public GameObject SHOWKILLSSTATS;
	public GameObject CanvasRanking;
	public AudioClip ButtonSound;
	
	/// <summary>
	/// Each ActiveLoadGameN loads build index N (1 to 14), so the scene order in the build settings
	/// decides which level opens.
	/// </summary>
	public void ActiveLoadGame1(){
		Application.LoadLevel(1);
	}
	public void ActiveLoadGame2(){
		Application.LoadLevel(2);
	}
	public void ActiveLoadGame3(){
		Application.LoadLevel(3);
	}
	public void ActiveLoadGame4(){
		Application.LoadLevel(4);
	}
	public void ActiveLoadGame5(){
		Application.LoadLevel(5);
	}
	public void ActiveLoadGame6(){
		Application.LoadLevel(6);
	}
	public void ActiveLoadGame7(){
		Application.LoadLevel(7);
	}
	public void ActiveLoadGame8(){
		Application.LoadLevel(8);
	}
	public void ActiveLoadGame9(){
		Application.LoadLevel(9);
	}
	public void ActiveLoadGame10(){
		Application.LoadLevel(10);
	}
	public void ActiveLoadGame11(){
		Application.LoadLevel(11);
	}
	public void ActiveLoadGame12(){
		Application.LoadLevel(12);
	}
	public void ActiveLoadGame13(){
		Application.LoadLevel(13);
	}
	public void ActiveLoadGame14(){
		Application.LoadLevel(14);
	}
	/// <summary>
	/// SHOWKILLSSTATS is hidden while the kills panel, close control and ranking canvas are shown.
	/// </summary>
	public void ActiveKillsCheckon(){
		ShowKills.SetActive(true);
		CloseKillsButton.SetActive(true);
		SHOWKILLSSTATS.SetActive(false);
		CanvasRanking.SetActive(true);
		// PlayOneShot plays at 0.7 volume scale over any clip already on the source.
		audio.PlayOneShot(ButtonSound, 0.7F); 
	}
	public void ActiveKillsCheckoff(){
		ShowKills.SetActive(false);
		SHOWKILLSSTATS.SetActive(true);
		CloseKillsButton.SetActive(false);
		CanvasRanking.SetActive(false);
		audio.PlayOneShot(ButtonSound, 0.7F); 
	}
}
