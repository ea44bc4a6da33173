/*
 * Makes a CharacterController wander. Awake picks a random heading and starts NewHeading. Every
 * directionChangeInterval seconds, that coroutine picks a new target heading within
 * ±maxHeadingChange of the last one. Update eases the rotation toward that target and moves
 * forward at speed.
 */
using System.Collections;
using UnityEngine;

public class Wander_Girl : MonoBehaviour
{
	private CharacterController controller;

	private float heading;

	private Vector3 targetRotation;

	public float speed = 0.3f;

	public float directionChangeInterval = 1f;

	public float maxHeadingChange = 30f;

	private void Awake()
	{
		heading = Random.Range(0, 360);
		base.transform.eulerAngles = new Vector3(0f, heading, 0f);
		controller = GetComponent<CharacterController>();
		StartCoroutine(NewHeading());
	}

	private void Update()
	{
		// directionChangeInterval also serves as the interpolation rate here, so a larger interval
		// also turns faster.
		base.transform.eulerAngles = Vector3.Slerp(base.transform.eulerAngles, targetRotation, Time.deltaTime * directionChangeInterval);
		controller.Move(base.transform.TransformDirection(Vector3.forward * speed * Time.deltaTime));
	}

	private IEnumerator NewHeading()
	{
		while (true)
		{
			NewHeadingRoutine();
			yield return new WaitForSeconds(directionChangeInterval);
		}
	}

	private void NewHeadingRoutine()
	{
		// Clamping keeps the random range inside 0 to 360. Example: heading 10 with change 30
		// gives a range of 0 to 40, not -20 to 40.
		float a = Mathf.Clamp(heading - maxHeadingChange, 0f, 360f);
		float b = Mathf.Clamp(heading + maxHeadingChange, 0f, 360f);
		heading = Random.Range(a, b);
		targetRotation = new Vector3(0f, heading, 0f);
	}
}
