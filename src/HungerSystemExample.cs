/*
 * Draws the public hunger value as an on-screen text label.
 */
using UnityEngine;

public class HungerSystemExample : MonoBehaviour {

	public float hunger=50f;

	void OnGUI (){
		GUILayout.Label ("HUNGER : "+hunger);
	}
}
