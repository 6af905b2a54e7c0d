/*
 * Rotates the object back and forth around its starting Euler angles. Each frame it adds
 * vector3Direction scaled by a sine of the time since Start, scaled by floatAmplitude in degrees.
 */
using UnityEngine;

public class OrientationSwing : MonoBehaviour {
	
	public Vector3 vector3Direction = new Vector3(0.0f, 1.0f, 0.0f);
	
	public float floatSpeed = 1.0f;
	
	public float floatAmplitude = 128.0f;
	
	private float floatStartMoment;

	private Vector3 vector3StartOrientation;
	
	private void Start() {
		floatStartMoment = Time.time;
		vector3StartOrientation = transform.eulerAngles;
	}
	
	private void Update() {
		transform.eulerAngles = vector3StartOrientation + Mathf.Sin((Time.time-floatStartMoment) * floatSpeed) * floatAmplitude * vector3Direction;
	}
}
