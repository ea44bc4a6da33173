/*
 * Turns this object about its y axis in two clamped bands. Each coroutine waits 2 s, adds the
 * rotation quaternion's y component to angle.y, clamps it to its band and applies it with x held
 * at 45.
 */
using System.Collections;
using UnityEngine;

public class cctvcam : MonoBehaviour
{
	private Vector3 angle = new Vector3(45f, 0f, 0f);

	private void Update()
	{
	}

	private IEnumerator rota0to40()
	{
		yield return new WaitForSeconds(2f);
		// rotation.y is a quaternion component between -1 and 1, not degrees, so each step changes
		// the angle by at most 1.
		angle.y += base.transform.rotation.y * 1f;
		angle.y = Mathf.Clamp(angle.y, 0f, 50f);
		base.transform.eulerAngles = angle;
	}

	private IEnumerator rota50to100()
	{
		StopCoroutine("rota0to40");
		yield return new WaitForSeconds(2f);
		angle.y += base.transform.rotation.y * 1f;
		// Any value below 60 jumps straight to 60, the lower edge of this band.
		angle.y = Mathf.Clamp(angle.y, 60f, 100f);
		base.transform.eulerAngles = angle;
	}
}
