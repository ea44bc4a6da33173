/*
 * Drives a wheeled vehicle with WheelColliders on every physics step while IsDriveByUser is true.
 * Input comes from the up and down arrow keys or from the ForCheck and RevCheck flags, which the
 * four button callbacks set and clear. The front wheels steer by CurrentStear. The rear wheels get
 * motor or brake torque depending on the requested direction, their current spin and a speed cap.
 */
using UnityEngine;

public class TANK : MonoBehaviour
{
	public Rigidbody CarRB;

	public Vector3 CarCenterOfMass;

	public float SPEED;

	private int TopSpeed = 10;

	private float MaxTorque = 500f;

	private float RevMaxTorque = 500f;

	private float DecellarationSpeed = 500f;

	private float BrakeTroque = 1000f;

	public float CurrentStear;

	public bool IsDriveByUser;

	public bool ForCheck;

	public bool RevCheck;

	public WheelCollider FrontLeftWheel;

	public WheelCollider FrontRightWheel;

	public WheelCollider RearLeftWheel;

	public WheelCollider RearRightWheel;

	private void Start()
	{
		// Moves the Rigidbody's centre of mass to the inspector value, in local space.
		CarRB.GetComponent<Rigidbody>().centerOfMass = CarCenterOfMass;
		// The vehicle stays idle until something sets IsDriveByUser to true.
		IsDriveByUser = false;
	}

	private void FixedUpdate()
	{
		if (IsDriveByUser)
		{
			RunCar();
		}
	}

	private void RunCar()
	{
		FrontLeftWheel.steerAngle = CurrentStear;
		FrontRightWheel.steerAngle = CurrentStear;
		// Converts m/s to km/h. Example: 3 m/s becomes 10.8, which is above TopSpeed 10, so the
		// forward branch brakes instead of driving.
		SPEED = GetComponent<Rigidbody>().velocity.magnitude * 3.6f;
		if (ForCheck || Input.GetKey("up"))
		{
			// If the rear wheels still spin backward while forward is held, they are braked with
			// 1000 before any forward torque is applied.
			if (RearLeftWheel.rpm < -1f)
			{
				RearLeftWheel.brakeTorque = BrakeTroque;
				RearRightWheel.brakeTorque = BrakeTroque;
			}
			else if (SPEED <= (float)TopSpeed)
			{
				RearLeftWheel.motorTorque = MaxTorque * 1f;
				RearRightWheel.motorTorque = MaxTorque * 1f;
				RearLeftWheel.brakeTorque = 0f;
				RearRightWheel.brakeTorque = 0f;
			}
			else
			{
				RearLeftWheel.motorTorque = 0f;
				RearRightWheel.motorTorque = 0f;
				RearLeftWheel.brakeTorque = DecellarationSpeed;
				RearRightWheel.brakeTorque = DecellarationSpeed;
			}
		}
		else if (RevCheck || Input.GetKey("down"))
		{
			// Mirrors the forward case: forward-spinning wheels are braked before reverse torque
			// is applied.
			if (RearLeftWheel.rpm > 1f)
			{
				RearLeftWheel.brakeTorque = BrakeTroque;
				RearRightWheel.brakeTorque = BrakeTroque;
			}
			else if (SPEED <= (float)TopSpeed)
			{
				// Negative torque turns the rear wheels backward.
				RearLeftWheel.motorTorque = RevMaxTorque * -1f;
				RearRightWheel.motorTorque = RevMaxTorque * -1f;
				RearLeftWheel.brakeTorque = 0f;
				RearRightWheel.brakeTorque = 0f;
			}
			else
			{
				RearLeftWheel.motorTorque = 0f;
				RearRightWheel.motorTorque = 0f;
				RearLeftWheel.brakeTorque = DecellarationSpeed;
				RearRightWheel.brakeTorque = DecellarationSpeed;
			}
		}
		else
		{
			// With no input the motor is cut and a 500 brake slows the vehicle down.
			RearLeftWheel.motorTorque = 0f;
			RearRightWheel.motorTorque = 0f;
			RearLeftWheel.brakeTorque = DecellarationSpeed;
			RearRightWheel.brakeTorque = DecellarationSpeed;
		}
	}

	public void forwardup()
	{
		ForCheck = false;
	}

	public void forwarddown()
	{
		ForCheck = true;
	}

	public void reverseup()
	{
		RevCheck = false;
	}

	public void reversedown()
	{
		RevCheck = true;
	}
}
