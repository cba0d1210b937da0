/*
 * Sets the assigned object's tag to "Player" at start and again every frame, the tag that the
 * trigger handlers here compare against.
 */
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
		AdvancedPlayerMobilenew.tag = "Player";
	}
}
