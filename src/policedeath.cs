/*
 * Applies melee damage to a police character, using the size of a UI Scrollbar as its health bar.
 * A kick removes 0.30 and a punch 0.10, plays a hit reaction and schedules a return to walking.
 * When the size reaches 0, wandering, the shooting trigger and the controller are disabled. The
 * death animation follows a second later, and after 4.25 seconds the object is destroyed and
 * Board.totalkilled goes up by one. With two kills already counted, the death also starts in slow
 * motion.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class policedeath : MonoBehaviour 
{

	public GameObject policetrig;
	public GameObject go;

	private void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "Kick")
		{
			// Scrollbar.size is clamped to 0..1, so a full bar takes four kicks: 1, 0.7, 0.4, 0.1,
			// and then 0 after clamping.
			go.GetComponent<Scrollbar>().size = go.GetComponent<Scrollbar>().size-0.30f;
			GetComponent<Animation>().Play("hitreaction");
			StartCoroutine ("gobackidol");
			// The slow-motion branch is tested first. When Board.totalkilled is not 2, the else-if
			// repeats the same death steps at normal speed.
			if (go.GetComponent<Scrollbar>().size <= 0 && Board.totalkilled==2)
			{
				Time.timeScale=0.1f;
				GetComponent<Animation>().CrossFade("hitreaction");
				GetComponent<Wander_Girl> ().enabled = false;
				policetrig.GetComponent<PoliceShootTrigger>().enabled=false;
				GetComponent<CharacterController>().enabled=false;
				StartCoroutine ("waitdeath");
				StartCoroutine("waitforcomplteanim");
			}
			
			else if(go.GetComponent<Scrollbar>().size <=0)
			{
				GetComponent<Animation>().CrossFade("hitreaction");
				GetComponent<Wander_Girl> ().enabled = false;
				policetrig.GetComponent<PoliceShootTrigger>().enabled=false;
				GetComponent<CharacterController>().enabled=false;
				StartCoroutine ("waitdeath");
				StartCoroutine("waitforcomplteanim");
			}
		}
		
		else if (other.gameObject.tag=="punch")
		{
			// A full bar takes about ten punches at 0.10 each.
			go.GetComponent<Scrollbar>().size = go.GetComponent<Scrollbar>().size-0.10f;
			GetComponent<Animation>().CrossFade("hitreaction");
			StartCoroutine ("gobackidol");
			if (go.GetComponent<Scrollbar>().size <= 0 && Board.totalkilled == 2)
			{
				Time.timeScale = 0.1f;
				GetComponent<Animation>().Play("hitreaction");
				GetComponent<Wander_Girl> ().enabled = false;
				policetrig.GetComponent<PoliceShootTrigger>().enabled=false;
				GetComponent<CharacterController>().enabled=false;
				StartCoroutine ("waitdeath");
				StartCoroutine("waitforcomplteanim");
			}

			else if(go .GetComponent<Scrollbar>().size <=0)
			{
				GetComponent<Animation>().Play("hitreaction");
				GetComponent<Wander_Girl> ().enabled = false;
				policetrig.GetComponent<PoliceShootTrigger>().enabled=false;
				GetComponent<CharacterController>().enabled=false;
				StartCoroutine ("waitdeath");
				StartCoroutine("waitforcomplteanim");
			}
		}	
	}

	/// <summary>
	/// Runs alongside waitforcomplteanim. WaitForSeconds uses scaled time, so at timeScale 0.1 this
	/// first second lasts about 10 real seconds. After it, normal speed is restored and death
	/// plays, leaving 3.25 seconds of death animation before the object is destroyed.
	/// </summary>
	private IEnumerator waitdeath()
	{
		yield return new WaitForSeconds (1f);
		GetComponent<Animation>().Stop();
		Time.timeScale = 1f;
		GetComponent<Animation>().Play("death");
	}

	/// <summary>
	/// Returns the character to its walk animation one second after a hit reaction.
	/// </summary>
	private IEnumerator gobackidol()
	{
		yield return new WaitForSeconds (1f);
		GetComponent<Animation>().Play("walk");
	}
	
	/// <summary>
	/// Destroys the character 3.25 seconds after it is started and counts the kill.
	/// </summary>
	private IEnumerator deathbycar()
	{
		yield return new WaitForSeconds (3.25f);
		Destroy (gameObject);
		Board.totalkilled++;
	}
	
	/// <summary>
	/// Destroy takes effect at the end of the frame, so the increment after it still runs.
	/// </summary>
	private IEnumerator waitforcomplteanim()
	{	
		yield return new WaitForSeconds (4.25f);
		Destroy (gameObject);
		Board.totalkilled++;
	}

	/// <summary>
	/// Plays death, then after 2.5 seconds switches to running at speed 1.2. Twenty seconds later
	/// it drops back to walking at 0.3.
	/// </summary>
	private IEnumerator runaway()
	{
		GetComponent<Animation>().CrossFade("death");
		yield return new WaitForSeconds (2.5f);
		GetComponent<Animation>().Stop("walk");
		GetComponent<Animation>().CrossFade("run");
		GetComponent<Wander_Girl>().speed = 1.2f;
		yield return new WaitForSeconds (20f);
		GetComponent<Wander_Girl>().speed = 0.3f;
		GetComponent<Animation>().CrossFade("walk");
		GetComponent<Animation>().Stop("run");
	}
}
