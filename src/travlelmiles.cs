/*
 * Adds the distance moved since the previous frame to distanceTravelled on every frame.
 */
using UnityEngine;

public class travlelmiles : MonoBehaviour {

	private float distanceTravelled;
	
	private Vector3 lastPosition;
	
	void Start ()
	{
		lastPosition = transform.position;
	}
	
	void Update ()
	{
		distanceTravelled += Vector3.Distance(transform.position, lastPosition);
		lastPosition = transform.position;
	}
}
