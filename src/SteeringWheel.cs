using UnityEngine;

/// <summary>
/// The on-screen steering wheel. While it steers a vehicle, a finger's sideways drag turns the
/// wheel within MaxAngle each way, and the wheel's turn is the CurrentStear of the vehicle that
/// PlayerPrefs "Prison_City_Car" names (1 to 3 CityCar1 to CityCar3, 4 the Tank).
/// </summary>
public class SteeringWheel : MonoBehaviour
{
	public float MaxAngle = 45f;
	public float DragSpeed = 0.5f;
	public float WheelAngle;

	/// <summary>
	/// 0 while it steers nothing.
	/// </summary>
	int car;

	/// <summary>
	/// The scene object of a vehicle id, or null for 0 and anything outside 1 to 4.
	/// </summary>
	public static GameObject Vehicle(int id)
	{
		if (id >= 1 && id <= 3)
		{
			return GameObject.Find("CityCar" + id);
		}
		return id == 4 ? GameObject.Find("Tank") : null;
	}

	/// <summary>
	/// Hero calls this both on entering and on leaving a vehicle, after it has stored the vehicle
	/// now driven (0 on leaving), so it switches between steering that vehicle and steering none,
	/// with the wheel back at the centre.
	/// </summary>
	public void ChangeStearToCar()
	{
		car = PlayerPrefs.GetInt("Prison_City_Car");
		WheelAngle = 0;
		transform.localRotation = Quaternion.identity;
	}

	void Update()
	{
		GameObject G = Vehicle(car);
		if (!G)
		{
			return;
		}
		if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Moved)
		{
			WheelAngle = Mathf.Clamp(WheelAngle + Input.GetTouch(0).deltaPosition.x * DragSpeed, -MaxAngle, MaxAngle);
			// The image turns the other way round its z axis, as a wheel seen from the driver's seat.
			transform.localRotation = Quaternion.Euler(0, 0, -WheelAngle);
		}
		if (car == 1)
		{
			G.GetComponent<CityCar1>().CurrentStear = WheelAngle;
		}
		else if (car == 2)
		{
			G.GetComponent<CityCar2>().CurrentStear = WheelAngle;
		}
		else if (car == 3)
		{
			G.GetComponent<CityCar3>().CurrentStear = WheelAngle;
		}
		else
		{
			G.GetComponent<TANK>().CurrentStear = WheelAngle;
		}
	}
}
