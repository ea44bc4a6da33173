/*
 * Steers and drives an AI police car after the player every frame. Four sensor flags, set by
 * trigger scripts on child objects, pick a manoeuvre in GetSteer: reverse with a fixed steer for
 * 1.2 seconds, drive forward with a fixed steer, or, when no sensor is touched, steer toward the
 * player. runPolice then sets motor or brake torque on the rear wheels from the chosen direction
 * and the current speed. Start needs a Player-tagged object (unless PLAYER is assigned) and a
 * MainCamera-tagged object carrying playsound.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

#pragma warning disable 0108

public class AIFollowPlayer : MonoBehaviour
{
    public WheelCollider FLWheelCollider, FRWheelCollider, RLWheelCollider, RRWheelCollider;
    public Rigidbody AIrb;
    /// <summary>
    /// topSpeed is compared with speed in km/h, and maxsteer scales the steer angle toward the
    /// player.
    /// </summary>
    public float maxTroque, speed, topSpeed, deAccelaration, maxsteer, minsteer;
    public Transform path;
    public Vector3 center;
    public float sensorLength, sensorStart;
    /// <summary>
    /// Each flag is written by one child sensor script and stays true while a collider overlaps
    /// that sensor.
    /// </summary>
    public bool LCollider, MLCollider, MRCollider, RCollider;
    public float newsteer, Xpos, Zpos;
    bool IsForwardMe, IsBackwardMe;
    /// <summary>
    /// When false, GetSteer skips its decision, so a reverse manoeuvre runs to the end of its
    /// timer.
    /// </summary>
    bool IsRunMe = true;
    public Transform PLAYER;

    void Start()
    {
        AIrb.centerOfMass = center;
        LCollider = false;
        MLCollider = false;
        MRCollider = false;
        RCollider = false;
        IsRunMe = true;
        // FindWithTag gives null when nothing has the tag, and reading .transform from it then
        // throws.
        if (PLAYER == null) PLAYER = GameObject.FindWithTag("Player").transform;

        GameObject go = GameObject.FindWithTag("MainCamera");
        playsound play = go.GetComponent<playsound>();
        // The siren voice plays once, when this car starts.
        play.policevoice();
    }

    void Update()
    {
        // Steering runs first so that runPolice reads the direction flags set in this same frame.
        GetSteer();
        runPolice();
    }

    

    void GetSteer()
    {
        // While paused, newsteer keeps its last value but is still applied to the front wheels
        // below.
        if (IsRunMe)
        {

            // The first matching branch wins. For example, L and ML set with MR and R clear skip
            // every reverse branch and reach the forward steer of 30.
            if (LCollider && MLCollider && MRCollider && RCollider)
            {
                IsForwardMe = false;
                IsBackwardMe = true;
                newsteer = -60f;
                // StartCoroutine runs IsGoAheadMe up to its first yield at once, so IsRunMe is
                // already false on the next Update and only one timer starts.
                StartCoroutine(IsGoAheadMe());

            }

            else
                if (LCollider && MLCollider && MRCollider)
            {
                IsForwardMe = false;
                IsBackwardMe = true;
                newsteer = -60f;
                StartCoroutine(IsGoAheadMe());
            }

            else if (MLCollider && MRCollider && RCollider)
            {
                IsForwardMe = false;
                IsBackwardMe = true;
                newsteer = 30f;
                StartCoroutine(IsGoAheadMe());
            }


            else if (LCollider && MRCollider && RCollider)
            {
                IsForwardMe = false;
                IsBackwardMe = true;
                newsteer = 30f;
                StartCoroutine(IsGoAheadMe());
            }


            else if (LCollider && MLCollider && RCollider)
            {
                IsForwardMe = false;
                IsBackwardMe = true;
                newsteer = -60f;
                StartCoroutine(IsGoAheadMe());
            }







            else if (LCollider && MLCollider)
            {

                IsForwardMe = true;
                IsBackwardMe = false;
                newsteer = 30f;

            }



            else if (MLCollider && MRCollider)
            {
                IsForwardMe = false;
                IsBackwardMe = true;
                newsteer = -60f;
                StartCoroutine(IsGoAheadMe());
            }

            else if (MRCollider && RCollider)
            {

                IsForwardMe = true;
                IsBackwardMe = false;
                newsteer = -30f;

            }


            else if (RCollider)
            {


                // A single side sensor gives a gentle 20-degree turn to the other side.
                IsForwardMe = true;
                IsBackwardMe = false;
                newsteer = -20f;


            }



            else if (LCollider)
            {


                IsForwardMe = true;
                IsBackwardMe = false;
                newsteer = 20f;


            }

            else if (MLCollider)
            {


                IsForwardMe = true;
                IsBackwardMe = false;
                newsteer = 20f;


            }

            else if (MRCollider)
            {


                IsForwardMe = true;
                IsBackwardMe = false;
                newsteer = -20f;


            }

            else
            {
                IsForwardMe = true;
                IsBackwardMe = false;
                newsteer = 0f;

                // The player's point is taken at the car's own height, so a height difference
                // barely affects the bearing. A positive local x means the player is to the right.
                Vector3 relativelocation = transform.InverseTransformPoint(PLAYER.position.x, this.transform.position.y, PLAYER.position.z);

                // x over distance is the sine of the bearing. For a player 10 right and 10 ahead,
                // 10/14.14 ≈ 0.707, and with a maxsteer of 30 that gives about 21.2 degrees.
                newsteer = this.maxsteer * (relativelocation.x / relativelocation.magnitude);



            }

        }
        FLWheelCollider.steerAngle = newsteer;
        FRWheelCollider.steerAngle = newsteer;
    }

    IEnumerator IsGoAheadMe()
    {
        IsRunMe = false;
        // The direction flags stay unchanged for this whole wait.
        yield return new WaitForSeconds(1.2f);
        IsRunMe = true;
    }

    void runPolice()
    {
        // Converts m/s to km/h, so 10 m/s becomes 36.
        speed = GetComponent<Rigidbody>().velocity.magnitude * 3.6f;

        if (IsForwardMe)
        {

            if (speed < topSpeed)
            {

                RLWheelCollider.motorTorque = maxTroque;
                RRWheelCollider.motorTorque = maxTroque;
                RLWheelCollider.brakeTorque = 0;
                RRWheelCollider.brakeTorque = 0;


            }

            else
            {

                RLWheelCollider.motorTorque = -1;
                RRWheelCollider.motorTorque = -1;
                RLWheelCollider.brakeTorque = deAccelaration;
                RRWheelCollider.brakeTorque = deAccelaration;

            }
        }

        else if (IsBackwardMe)
        {
            // The same cap applies in reverse, because speed is a magnitude with no direction.
            if (speed < topSpeed)
            {
                RLWheelCollider.motorTorque = maxTroque * -1;
                RRWheelCollider.motorTorque = maxTroque * -1;
                RLWheelCollider.brakeTorque = 0;
                RRWheelCollider.brakeTorque = 0;
            }

            else
            {
                // Above the cap, a small negative torque plus deAccelaration braking slows the
                // rear wheels.
                RLWheelCollider.motorTorque = -1;
                RRWheelCollider.motorTorque = -1;
                RLWheelCollider.brakeTorque = deAccelaration;
                RRWheelCollider.brakeTorque = deAccelaration;
            }

        }
    }
}
