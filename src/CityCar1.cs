/*
 * Drives a car with a Rigidbody and four WheelColliders from arrow keys or the ForCheck and
 * RevCheck flags, working only while IsDriveByUser is true. Start sets the centre of mass and
 * starts the engine sound. Each physics step, RunCar copies the steering angle to the front
 * wheels, sends the speed to the sound component and sets rear-wheel motor and brake torque. The
 * four public methods turn the two flags on and off, so something outside this class can hold down
 * forward or reverse.
 */
using UnityEngine;
using UnityEngine.UI;

public class CityCar1 : MonoBehaviour {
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
    /// Brake torque used while coasting and above the speed cap, half of BrakeTroque.
    /// </summary>
    private float DecellarationSpeed = 500f;
    private float BrakeTroque = 1000f;


    // Use this for initialization
    void Start () {

        // Moving the centre of mass changes how readily the car tips in turns; CarCenterOfMass is
        // in the body's local space.
        CarRB.GetComponent<Rigidbody>().centerOfMass = CarCenterOfMass;
        IsDriveByUser = false;
        // The engine sound is played by a playsound component on the object tagged MainCamera; if
        // either is absent, this call throws.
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
        // While this is false, RunCar does not run, so the wheels keep whatever torque they were
        // last given.
        if(IsDriveByUser == true)
        {
               RunCar();
          
        }
    }

    private void RunCar()
    {
       FrontLeftWheel.steerAngle = CurrentStear;
       FrontRightWheel.steerAngle = CurrentStear;

        // Converts metres per second to km/h: 10 m/s gives 36. The magnitude ignores direction, so
        // the same 50 cap also limits reverse.
        SPEED = GetComponent<Rigidbody>().velocity.magnitude * 3.6f;
        GameObject Music_play = GameObject.FindWithTag("MainCamera");
        playsound scrasrc = Music_play.GetComponent<playsound>();
        scrasrc.CurentSpeedEngine = GetComponent<Rigidbody>().velocity.magnitude*3.6f;

        // Forward is tested first, so when forward and reverse are held together, forward wins.
        if (ForCheck==true||Input.GetKey("up"))
        {

            // A negative rpm below -1 on the rear left wheel means the car is still rolling
            // backward, so it brakes hard before driving forward. Motor torque is left as it was.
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

            // Rolling forward at over 1 rpm, the car brakes first; only once it is nearly stopped
            // is reverse torque applied.
            if (RearLeftWheel.rpm > 1)
            {
                RearLeftWheel.brakeTorque = BrakeTroque;
                RearRightWheel.brakeTorque = BrakeTroque;
            }

            else if (SPEED
            
            
            
            
            
            
            <= TopSpeed)
            {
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

    /// <summary>
    /// Clears the forward flag. forwarddown sets it, so calling the pair holds forward only between
    /// the two calls.
    /// </summary>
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
