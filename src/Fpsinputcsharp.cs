/*
 * Turns the on-screen joystick and jump button into movement input for CharacterMotorC, relative
 * to this object's facing.
 */
using UnityEngine;
using CnControls;
[AddComponentMenu("Character/FPS Input Controller")]
[RequireComponent(typeof(CharacterMotorC))]

public class Fpsinputcsharp : MonoBehaviour
	{
	private CharacterMotorC motor;
	public GameObject mainplayer;
		
	void Awake()
		{
		motor = GetComponent<CharacterMotorC>();
		}
	void  Update ()
		{
		Vector3 directionVector = new Vector3(CnInputManager.GetAxis("Horizontal"),0,CnInputManager.GetAxis("Vertical"));
		
		if (directionVector != Vector3.zero)
			{	
			float directionLength = directionVector.magnitude;
			directionVector = directionVector/ directionLength;
			// The clamped length is squared: a half tilt of 0.5 gives magnitude 0.25, while a full
			// diagonal (1,1) stays at unit length.
			directionLength =Mathf.Min(1,directionLength);
			directionLength *= directionLength;
			directionVector *= directionLength;
			}
			motor.inputMoveDirection = transform.rotation * directionVector;
			motor.inputJump = CnInputManager.GetButton("Jump");
		}
}
