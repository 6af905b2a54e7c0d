/*
 * Bobs the object about its starting position along vector3Direction. Because the sine takes start
 * time minus current time, the first half-cycle moves against vector3Direction.
 */
using UnityEngine;

public class PositionSwing : MonoBehaviour {
	
	public Vector3 vector3Direction = new Vector3(0.0f, 1.0f, 0.0f);
	
	public float floatSpeed = 0.5f;
	
	public float floatAmplitude = 1.0f;
	
	private float floatStartMoment;

	private Vector3 vector3StartPosition;

	private void Start() {
		floatStartMoment = Time.time;
		vector3StartPosition = transform.position; 
	}

	private void Update() {
		transform.position = vector3StartPosition + Mathf.Sin((floatStartMoment - Time.time) * floatSpeed) * floatAmplitude * vector3Direction;
	}
}
