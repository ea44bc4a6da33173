/*
 * Tracks a police character's health, taking damage and briefly showing the police_walk canvas
 * when an ENEMY-tagged object collides with it, and runs the death sequence from Update once
 * health reaches zero. policeTakeDamage updates both the health value and the scrollbar, and
 * Update checks that value every frame. InAirAnim starts a half-second spin-and-rise that
 * CarInAirAnimStop ends by resetting the rotation.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PoliceFightControl : MonoBehaviour
{
    public Scrollbar maleHealthBar;
    public Canvas maleHealthcanvas;
    private string male;
    private string MyName;
    public float policeHealth = 100f;
    public bool IsFight = true;

    private bool CarInAir;

    void Start()
    {
               // Every police-tagged object repeats the same lookup, so the result is that the
               // Canvas on the object named police_walk starts hidden.
               GameObject[] g = GameObject.FindGameObjectsWithTag("police");
                 foreach(GameObject gg1 in g)
                         {
            GameObject gg = GameObject.Find("police_walk");
             Canvas cvv = gg.GetComponent<Canvas>();
             cvv.enabled = false;
                         }
    }
// Update is called once per frame
void Update()
    { 
        // While set, the character spins 2 degrees on each axis and rises 0.1 units every frame,
        // so the height gained in half a second depends on frame rate.
        if(CarInAir)
        {
            transform.Rotate(2.0f,2.0f,2.0f);
            transform.position = new Vector3(transform.position.x,transform.position.y+0.1f,transform.position.z);
        }
         
            if (policeHealth <= 0)
            {

                 GetComponent<Animation>().Play("death");
                    Wander_Girl script = GetComponent<Wander_Girl>();
                    script.enabled = false;
                    Destroy(GetComponent<CharacterController>());
                    // Colliders are found by hierarchy path under police_walk, so this object and
                    // its bones must keep these names for Find to succeed.
                    string s = "police_walk/"+(gameObject).name+"/trigger";
                    GameObject g = GameObject.Find(s);
                    Destroy(g.GetComponent<SphereCollider>());
                    string s1 = "police_walk/"+(gameObject).name+ "/Bind_Hips/Bind_Spine/Bind_Spine1/Bind_Spine2/Bind_RightShoulder/Bind_RightArm/Bind_RightForeArm/Bind_RightHand";
                    GameObject g1 = GameObject.Find(s1);
                    Destroy(g1.GetComponent<SphereCollider>());
                    // Health is put back above zero so this block, which destroys components, runs
                    // only once during the 2 seconds before the object is removed.
                    policeHealth = 3f;
                    Destroy(gameObject, 2);
            }
            
    }

    public void InAirAnim()
    {
        CarInAir = true;
        StartCoroutine(CarInAirAnimStop());
    }
    IEnumerator CarInAirAnimStop()
    {
        yield return new WaitForSeconds(.5f);
        CarInAir = false;
        transform.rotation = Quaternion.Euler(0,0,0);
    }

    public void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.tag == "ENEMY")
        {

                    GetComponent<Animation>().CrossFade("death");
                    GameObject gg = GameObject.Find("police_walk");
                    Canvas cvv = gg.GetComponent<Canvas>();
                    cvv.enabled = true;
                    // Each ENEMY hit removes 34, so three hits take 100 to 66, 32, then -2, which
                    // is clamped to 0 and starts the death sequence.
                    policeTakeDamage(34);
                    StartCoroutine(DisableCanas(col.gameObject));


        }
    }
    IEnumerator DisableCanas(GameObject tempG)
    {
yield return new WaitForSeconds(5f);
         GameObject[] g = GameObject.FindGameObjectsWithTag("police");
                 
                 foreach(GameObject gg1 in g)
                         {
                          GameObject gg = GameObject.Find("police_walk");
             Canvas cvv = gg.GetComponent<Canvas>();
             cvv.enabled = false;
                         }


    }

        public void policeTakeDamage(float amount)
    {
        policeHealth -= amount;
        // The bar is set before clamping, so it can be given a value outside 0 to 1, for example
        // -0.02 when 32 drops by 34.
        maleHealthBar.size = policeHealth/100;
        if (policeHealth < 0)
            policeHealth = 0;

        else if (policeHealth> 100)
            policeHealth = 100;
        
    }




}
