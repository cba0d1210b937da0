/*
 * Moves this object in an orbit around the object tagged "Cube", which Start looks up once. Start
 * snaps it to radius units from that center, and each frame it turns around the axis at
 * rotationSpeed degrees per second.
 */
using UnityEngine;

public class OrbittheSun : MonoBehaviour {
    private GameObject cube;
    
    public Transform center;
	public Vector3 desiredPosition;
    public Vector3 axis = Vector3.up;
    public float radius = 2.0f;
    public float radiusSpeed = 0.5f;
    public float rotationSpeed = 80.0f;
	
	// Use this for initialization
	void Start () {
        cube = GameObject.FindWithTag("Cube");
        center = cube.transform;

        transform.position = (transform.position - center.position).normalized * radius + center.position;
	}
	
	// Update is called once per frame
	void Update () {

        transform.RotateAround(center.position, axis, rotationSpeed * Time.deltaTime);
		desiredPosition = (transform.position - center.position).normalized * radius + center.position;
		// Drifts back toward the radius distance at no more than radiusSpeed units per second, so
		// it corrects slowly and doesn't jump.
		transform.position = Vector3.MoveTowards(transform.position, desiredPosition, Time.deltaTime * radiusSpeed);
	}
}
