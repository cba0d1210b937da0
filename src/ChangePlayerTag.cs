using System;
using Random = UnityEngine.Random;
using UnityEngine;

public class ChangePlayerTag : MonoBehaviour {
	
	public GameObject AdvancedPlayerMobilenew;

    void Start()
    {
		AdvancedPlayerMobilenew.tag = "Player";
	}

    void Update ()
	{
		// Runs every frame after Start, so from then on the tag stays "Finish" and never "Player".
		AdvancedPlayerMobilenew.tag = "Finish";
	}
}
