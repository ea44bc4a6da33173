using UnityEngine;

/// <summary>
/// The car camera: follows its target from behind and above, easing toward that place each
/// LateUpdate, and looks at it.
/// </summary>
public class SmoothCsharp : MonoBehaviour
{
	public Transform target;
	public float distance = 6f;
	public float height = 2.5f;
	public float damping = 3f;

	/// <summary>
	/// Called on entering and on leaving a vehicle: switches between following the vehicle that
	/// "Prison_City_Car" names and following none when it names none.
	/// </summary>
	public void ChangeCameraToCar()
	{
		GameObject G = SteeringWheel.Vehicle(PlayerPrefs.GetInt("Prison_City_Car"));
		target = G ? G.transform : null;
	}

	void LateUpdate()
	{
		if (target == null)
		{
			return;
		}
		Vector3 wanted = target.position - target.forward * distance + Vector3.up * height;
		transform.position = Vector3.Lerp(transform.position, wanted, damping * Time.deltaTime);
		transform.LookAt(target);
	}
}
