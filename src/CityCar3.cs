/*
 * Moves a Rigidbody car by steering its front WheelColliders and driving or braking its rear ones,
 * on arrow keys or on the ForCheck and RevCheck flags. Nothing happens in a physics step unless
 * IsDriveByUser is true. Start sets up the centre of mass and the engine start sound. RunCar
 * reports the speed to the sound component and chooses between drive, counter-braking and slowing.
 * The four small public methods toggle the flags.
 */
using UnityEngine;
using UnityEngine.UI;

public class CityCar3 : MonoBehaviour {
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

    /// <summary>
    /// Cap in km/h, compared with SPEED in both directions.
    /// </summary>
    private int TopSpeed = 50;
    private float MaxTorque = 300f;
    private float RevMaxTorque = 200f;
    private float DecellarationSpeed = 500f;
    private float BrakeTroque = 1000f;


    // Use this for initialization
    void Start () {

        // Sets where the body's mass is centred, in local coordinates, for its physics.
        CarRB.GetComponent<Rigidbody>().centerOfMass = CarCenterOfMass;
        IsDriveByUser = false;
        // Depends on a MainCamera-tagged object with playsound; a missing one throws here.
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
        if(IsDriveByUser == true)
        {
               RunCar();
          
        }
    }

    private void RunCar()
    {
       // Both front wheels get the same CurrentStear angle, in degrees.
       FrontLeftWheel.steerAngle = CurrentStear;
       FrontRightWheel.steerAngle = CurrentStear;

        // Speed in km/h: 5 m/s becomes 18.
        SPEED = GetComponent<Rigidbody>().velocity.magnitude * 3.6f;
        GameObject Music_play = GameObject.FindWithTag("MainCamera");
        playsound scrasrc = Music_play.GetComponent<playsound>();
        scrasrc.CurentSpeedEngine = GetComponent<Rigidbody>().velocity.magnitude*3.6f;

        if (ForCheck==true||Input.GetKey("up"))
        {

            // Driving forward while the rear left wheel spins backward under -1 rpm applies 1000
            // brake torque and leaves motor torque unchanged.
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

            // Reverse requested while still rolling forward above 1 rpm: brake first.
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
    /// Sets the reverse flag, which reverseup clears again.
    /// </summary>
    public void reversedown()
    {
     RevCheck = true;
    }

}
