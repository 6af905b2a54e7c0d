// Replacement for the engine's Standard Assets that src/ names: MouseLook, CharacterMotor (with
// movement), RotationConstraint and FirstPersonControl.
using UnityEngine;

/// <summary>
/// Turns its object by Mouse X and Mouse Y times its sensitivity, within its minimum and maximum.
/// </summary>
public class MouseLook : MonoBehaviour
{
	public float sensitivityX = 15f;
	public float sensitivityY = 15f;
	public float minimumX = -360f;
	public float maximumX = 360f;
	public float minimumY = -60f;
	public float maximumY = 60f;
	private float rotationX;
	private float rotationY;

	private void Start()
	{
		rotationX = transform.eulerAngles.y;
	}

	private void Update()
	{
		rotationX = Mathf.Clamp(rotationX + Input.GetAxis("Mouse X") * sensitivityX, minimumX, maximumX);
		rotationY = Mathf.Clamp(rotationY + Input.GetAxis("Mouse Y") * sensitivityY, minimumY, maximumY);
		transform.eulerAngles = new Vector3(-rotationY, rotationX, 0f);
	}
}

public class CharacterMotorMovement
{
	public float maxForwardSpeed = 3f;
	public float maxSidewaysSpeed = 2f;
	public float maxBackwardsSpeed = 2f;
	public Vector3 velocity;
}

/// <summary>
/// Moves its object by the Vertical and Horizontal axes, facing the way the object turns.
/// </summary>
public class CharacterMotor : MonoBehaviour
{
	public CharacterMotorMovement movement = new CharacterMotorMovement();

	private void Update()
	{
		float vertical = Input.GetAxis("Vertical");
		float horizontal = Input.GetAxis("Horizontal");
		float forward = vertical * (vertical >= 0f ? movement.maxForwardSpeed : movement.maxBackwardsSpeed);
		Quaternion yaw = Quaternion.Euler(0f, transform.eulerAngles.y, 0f);
		movement.velocity = yaw * Vector3.forward * forward + yaw * Vector3.right * (horizontal * movement.maxSidewaysSpeed);
		transform.position = transform.position + movement.velocity * Time.deltaTime;
	}
}

public class RotationConstraint : MonoBehaviour
{
}

public class FirstPersonControl : MonoBehaviour
{
}
