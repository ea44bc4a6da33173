// Stand-in for the joystick package's example controller: moves the CharacterController by the joystick axes at movementSpeed while enabled.
using CnControls;
using UnityEngine;

public class Controller3DExample : MonoBehaviour
{
    public float movementSpeed = 2;

    void Update()
    {
        Vector3 input = new Vector3(CnInputManager.GetAxis("Horizontal"), 0, CnInputManager.GetAxis("Vertical"));
        GetComponent<CharacterController>().Move(transform.TransformDirection(input) * movementSpeed * Time.deltaTime);
    }
}
