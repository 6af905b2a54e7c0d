/*
 * Sets the attached light's intensity each frame to a sine of the time since Start, swinging
 * between plus and minus floatAmplitude.
 */
using UnityEngine;

public class FadeInOut : MonoBehaviour {
	
	public float floatSpeed = 1.0f;
	
	public float floatAmplitude = 1.0f;

	private float floatStartMoment;
	
	private void Start() {
		floatStartMoment = Time.time;
	}
	
	private void Update() {
		light.intensity = Mathf.Sin((Time.time - floatStartMoment) * floatSpeed) * floatAmplitude;
	}
}
