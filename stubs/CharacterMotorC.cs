// Stand-in for the character motor: moves the CharacterController along inputMoveDirection while enabled.
using UnityEngine;

public class CharacterMotorC : MonoBehaviour
{
    public Vector3 inputMoveDirection;
    public bool inputJump;
    public float maxSpeed = 3;

    void Update()
    {
        GetComponent<CharacterController>().Move(inputMoveDirection * maxSpeed * Time.deltaTime);
    }
}
