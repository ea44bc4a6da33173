/*
 * Makes a wandering pedestrian react to hits. If one of the three city cars strikes her while the
 * user drives it, her movement and collider stop and the death clip plays. A Kick or punch trigger
 * sends her running instead.
 */
using UnityEngine;
using System.Collections;
public class Female_Death : MonoBehaviour 
	{
	void Start () 
		{

		}
	void Update () 
		{

		}
	void OnCollisionEnter(Collision col )
		{
		if (col.gameObject.name == "CityCar1") 
		{	if(col.gameObject.GetComponent<CityCar1>().IsDriveByUser == true)
			{
				GetComponent<Wander_Girl>().enabled= false;
				GetComponent<CharacterController>().enabled= false;
				GetComponent<CapsuleCollider>().enabled= false;
				GetComponent<Animation>().Play("death");
				// StopCoroutine by name halts a runaway started by name, so it cannot later reset
				// the walk speed on the dead body.
				StopCoroutine("runaway");
			}

		}
		else if (col.gameObject.name == "CityCar2") 
		{	if(col.gameObject.GetComponent<CityCar2>().IsDriveByUser == true)
			{
				GetComponent<Wander_Girl>().enabled= false;
				GetComponent<CharacterController>().enabled= false;
				GetComponent<CapsuleCollider>().enabled= false;
				GetComponent<Animation>().Play("death");
				StopCoroutine("runaway");

			}

		}
		else if (col.gameObject.name == "CityCar3") 
		{	if(col.gameObject.GetComponent<CityCar3>().IsDriveByUser == true)
			{
				GetComponent<Wander_Girl>().enabled= false;
				GetComponent<CharacterController>().enabled= false;
				GetComponent<CapsuleCollider>().enabled= false;
				GetComponent<Animation>().Play("death");
				StopCoroutine("runaway");

			}

		}
		}


		
	
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Kick") 
		{
			StartCoroutine("runaway");
			Debug.Log("hii");
		}
		else if (other.gameObject.tag == "punch") 
		{
			StartCoroutine("runaway");
			Debug.Log("hii");
		}
    }
	
	IEnumerator waitdeath()
	{
		yield return new WaitForSeconds(1);
		this.GetComponent<Animation>().Play("death");
	}
	
	IEnumerator runaway()
	{
		GetComponent<Animation>().CrossFade("death");
		// After 2.5 s she runs at speed 1.2 for 20 s, then drops back to 0.3 and the walk clip.
		// Each trigger hit starts another copy of this timeline.
		yield return new WaitForSeconds(2.5f);
		GetComponent<Animation>().Stop("walk");
		GetComponent<Animation>().CrossFade("run");
		GetComponent<Wander_Girl>().speed = 1.2f;
		yield return new WaitForSeconds(20f);
		GetComponent<Wander_Girl>().speed = 0.3f;
		GetComponent<Animation>().CrossFade("walk");
		GetComponent<Animation>().Stop("run");
	}
}
