/*
 * Applies motor, brake and steering to a four-wheeled Rigidbody car from arrow keys or two public
 * flags, but only while IsDriveByUser is true. Start sets the centre of mass, clears IsDriveByUser
 * and starts the engine sound. From FixedUpdate, RunCar sets the front-wheel steering, sends the
 * speed in km/h to the sound component and picks the rear-wheel torques. forwarddown, forwardup,
 * reversedown and reverseup set and clear ForCheck and RevCheck.
 */
using UnityEngine;
using UnityEngine.UI;

public class CityCar2 : MonoBehaviour {
    public Rigidbody CarRB;
    public Vector3 CarCenterOfMass;
    public float SPEED;

    public float CurrentStear;

    public bool IsDriveByUser;
    public bool ForCheck;
    public bool RevCheck;

    public WheelCollider FrontLeftWheel;
    public WheelCollider FrontRightWheel;

    public WheelCollider RearLeftWheel;
    public WheelCollider RearRightWheel;

    private int TopSpeed = 50;
    private float MaxTorque = 300f;
    private float RevMaxTorque = 200f;
    /// <summary>
    /// Light braking when there is no input or the car is over TopSpeed.
    /// </summary>
    private float DecellarationSpeed = 500f;
    /// <summary>
    /// Heavy braking, used to stop the car rolling against the chosen direction.
    /// </summary>
    private float BrakeTroque = 1000f;


    // Use this for initialization
    void Start () {

        // The centre of mass is given in the Rigidbody's local space.
        CarRB.GetComponent<Rigidbody>().centerOfMass = CarCenterOfMass;
        IsDriveByUser = false;
        // Needs an object tagged MainCamera that carries a playsound component; otherwise this
        // throws.
        GameObject Music_play = GameObject.FindWithTag("MainCamera");
        playsound scrasrc = Music_play.GetComponent<playsound>();
        scrasrc.EngineStartEfect();



    }

    // Update is called once per frame
    void Update()
    {     
    }

    private void FixedUpdate()
    {
        // The car is driven only in physics steps where this flag is true.
        if(IsDriveByUser == true)
        {
               RunCar();
          
        }
    }

    private void RunCar()
    {
       FrontLeftWheel.steerAngle = CurrentStear;
       FrontRightWheel.steerAngle = CurrentStear;

        GameObject Music_play = GameObject.FindWithTag("MainCamera");
        playsound scrasrc = Music_play.GetComponent<playsound>();
        // The sound component is found again on every step and receives the speed in km/h, here
        // velocity in m/s times 3.6.
        scrasrc.CurentSpeedEngine = GetComponent<Rigidbody>().velocity.magnitude*3.6f;

        SPEED = GetComponent<Rigidbody>().velocity.magnitude * 3.6f;

        // The arrow key or the flag drives forward; this branch takes priority over reverse.
        if (ForCheck==true||Input.GetKey("up"))
        {

            // Only the rear left wheel is read. Below -1 rpm it is turning backward, so 1000 brake
            // torque stops it before forward torque is applied.
            if(RearLeftWheel.rpm < -1)
            {
                RearLeftWheel.brakeTorque = BrakeTroque;
                RearRightWheel.brakeTorque = BrakeTroque;
            }

            else if(SPEED
            
                
                
                
                
                
                
                
                <= TopSpeed)
            {
                RearLeftWheel.motorTorque = MaxTorque*1f;
                RearRightWheel.motorTorque = MaxTorque*1f;
                RearLeftWheel.brakeTorque = 0;
                RearRightWheel.brakeTorque = 0;
            }
            else
            {
                RearLeftWheel.motorTorque = 0f;
                RearRightWheel.motorTorque = 0f;
                RearLeftWheel.brakeTorque = DecellarationSpeed;
                RearRightWheel.brakeTorque = DecellarationSpeed;
            }             

        }

        else if (RevCheck == true||Input.GetKey("down"))
        {

            // While the wheel still turns forward above 1 rpm, braking comes before the negative
            // torque.
            if (RearLeftWheel.rpm > 1)
            {
                RearLeftWheel.brakeTorque = BrakeTroque;
                RearRightWheel.brakeTorque = BrakeTroque;
            }

            else if (SPEED
                
                
                
                
                
                
                
                
                <= TopSpeed)
            {
                // Negative torque of 200 turns the wheels backward. It is weaker than the 300 used
                // going forward.
                RearLeftWheel.motorTorque = RevMaxTorque * -1f;
                RearRightWheel.motorTorque = RevMaxTorque * -1f;
                RearLeftWheel.brakeTorque = 0;
                RearRightWheel.brakeTorque = 0;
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
    /// <summary>
    /// Setting RevCheck has no effect while ForCheck is also set, as forward is checked first.
    /// </summary>
    public void reversedown()
    {
     RevCheck = true;
    }

}
