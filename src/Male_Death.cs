/*
 * Gives a pedestrian five hits of health against player bullets, kicks and punches, and kills it
 * at once when struck by a city car the user is driving. Each hit plays receive_punch, and
 * gobackidol returns to walk a second later. The lethal hit disables movement and the collider.
 * Then waitdeath plays death, and waitforcomplteanim destroys the object and adds to
 * Board.totalkilled. When that count is already 2, the last hit runs in slow motion instead of
 * playing bang3.
 */
using UnityEngine;
using System.Collections;

public class Male_Death : MonoBehaviour 
{
	public AudioClip bang;
	public AudioClip bang2;
	public AudioClip bang3;
	/// <summary>
	/// Remaining hits. Each bullet, kick or punch takes one, so the fifth is lethal.
	/// </summary>
	int killed = 5;
	void OnCollisionEnter(Collision col )
	{
		if (col.gameObject.name == "CityCar1") 
		{	if(col.gameObject.GetComponent<CityCar1>().IsDriveByUser == true)
			{	if (PlayerPrefs.GetInt ("sound") == 0) {
				AudioSource.PlayClipAtPoint(bang3, transform.position, 100000);}
				// These three components are switched off so the body stops moving and its capsule
				// no longer collides.
				GetComponent<Wander_Girl>().enabled= false;
				GetComponent<CharacterController>().enabled= false;
				GetComponent<CapsuleCollider>().enabled= false;
				GetComponent<Animation>().Play("death");
				// Car deaths skip the hit counter and are counted after 3.25 s by deathbycar.
				StartCoroutine("deathbycar");
			}
				
		}
		else if (col.gameObject.name == "CityCar2") 
		{	if(col.gameObject.GetComponent<CityCar2>().IsDriveByUser == true)
			{	if (PlayerPrefs.GetInt ("sound") == 0) {
				AudioSource.PlayClipAtPoint(bang3, transform.position, 100000);}
				GetComponent<Wander_Girl>().enabled= false;
				GetComponent<CharacterController>().enabled= false;
				GetComponent<CapsuleCollider>().enabled= false;
				GetComponent<Animation>().Play("death");
				StartCoroutine("deathbycar");
			}
				
		}
		else if (col.gameObject.name == "CityCar3") 
		{	if(col.gameObject.GetComponent<CityCar3>().IsDriveByUser == true)
			{	if (PlayerPrefs.GetInt ("sound") == 0) {
				AudioSource.PlayClipAtPoint(bang3, transform.position, 100000);}
				GetComponent<Wander_Girl>().enabled= false;
				GetComponent<CharacterController>().enabled= false;
				GetComponent<CapsuleCollider>().enabled= false;
				GetComponent<Animation>().Play("death");
				StartCoroutine("deathbycar");
			}
				
		}
		else if (col.gameObject.tag == "playerbullet") 
		{
			killed --;
			GetComponent<Animation>().Play("receive_punch");
					StartCoroutine("gobackidol");
			// Board.totalkilled == 2 means this is the third counted kill, so the death runs at a
			// tenth of normal speed. This branch plays no bang3.
			if (killed <= 0 && Board.totalkilled == 2) {
				Time.timeScale = 0.1f;
			
				GetComponent<Animation>().CrossFade("receive_punch");
				GetComponent<Wander_Girl>().enabled= false;
				GetComponent<CharacterController>().enabled= false;
				GetComponent<CapsuleCollider>().enabled= false;
				StartCoroutine("waitdeath");
				StartCoroutine("waitforcomplteanim");
			}
			else if (killed <= 0) {
				if (PlayerPrefs.GetInt ("sound") == 0) {
					AudioSource.PlayClipAtPoint (bang3, transform.position, 100000);
				}
				GetComponent<Animation> ().CrossFade ("receive_punch");
				GetComponent<Wander_Girl> ().enabled = false;
				GetComponent<CharacterController> ().enabled = false;
				GetComponent<CapsuleCollider> ().enabled = false;
				StartCoroutine ("waitdeath");
				StartCoroutine ("waitforcomplteanim");

			}
		}
		
	}
	
	void OnTriggerEnter(Collider other)
	{	
		// Kick and punch repeat the bullet logic and also play bang2 on every hit. The kick branch
		// Plays receive_punch on a hit and CrossFades it on death, and the punch branch does the
		// reverse.
		if (other.gameObject.tag == "Kick") 
		{
			if (PlayerPrefs.GetInt ("sound") == 0) {
					AudioSource.PlayClipAtPoint (bang2, transform.position, 100000);
			}
			killed --;
			
			GetComponent<Animation>().Play("receive_punch");
			StartCoroutine("gobackidol");
			
			if (killed <= 0 && Board.totalkilled == 2) {
				
				Time.timeScale = 0.1f;
				
				GetComponent<Animation>().CrossFade("receive_punch");
				GetComponent<Wander_Girl>().enabled= false;
				GetComponent<CharacterController>().enabled= false;
				GetComponent<CapsuleCollider>().enabled= false;
				StartCoroutine("waitdeath");
				StartCoroutine("waitforcomplteanim");
			}
			else if (killed <= 0) {	
				if (PlayerPrefs.GetInt ("sound") == 0) {
					AudioSource.PlayClipAtPoint (bang3, transform.position, 100000);
				}
				GetComponent<Animation>().CrossFade("receive_punch");
				GetComponent<Wander_Girl>().enabled= false;
				GetComponent<CharacterController>().enabled= false;
				GetComponent<CapsuleCollider>().enabled= false;
				StartCoroutine("waitdeath");
				StartCoroutine("waitforcomplteanim");
			}
		}
		else if (other.gameObject.tag == "punch") 
		{	if (PlayerPrefs.GetInt ("sound") == 0) {
				AudioSource.PlayClipAtPoint (bang2, transform.position, 100000);
			}
			killed --;
			GetComponent<Animation>().CrossFade("receive_punch");
			StartCoroutine("gobackidol");
				
			if (killed <= 0 && Board.totalkilled == 2) {
				
				Time.timeScale = 0.1f;
				
				GetComponent<Animation>().Play("receive_punch");
				GetComponent<Wander_Girl>().enabled= false;
				GetComponent<CharacterController>().enabled= false;
				GetComponent<CapsuleCollider>().enabled= false;
				StartCoroutine("waitdeath");
				StartCoroutine("waitforcomplteanim");
			}
			else if (killed <= 0) {	if (PlayerPrefs.GetInt ("sound") == 0) {
					AudioSource.PlayClipAtPoint (bang3, transform.position, 100000);
				}
				GetComponent<Animation>().Play("receive_punch");
				GetComponent<Wander_Girl>().enabled= false;
				GetComponent<CharacterController>().enabled= false;
				GetComponent<CapsuleCollider>().enabled= false;
				StartCoroutine("waitdeath");
				StartCoroutine("waitforcomplteanim");
			}	
		}
	}
	
	IEnumerator waitdeath()
	{
		// WaitForSeconds uses scaled time, so at timeScale 0.1 this 1 s wait lasts about 10 real
		// seconds before normal speed and the death clip return.
		yield return new WaitForSeconds(1);
		Time.timeScale = 1;
		this.GetComponent<Animation>().Play("death");
	}

	IEnumerator gobackidol()
	{
		yield return new WaitForSeconds(1);
		
		// Runs one second after every hit, the lethal one included.
		this.GetComponent<Animation>().Play("walk");
	}
	
	IEnumerator deathbycar()
	{
		yield return new WaitForSeconds(3.25f);
		// Destroy takes effect at the end of the frame, so the counter line after it still runs.
		Destroy(this.gameObject);
		Board.totalkilled ++;
	}
	IEnumerator waitforcomplteanim()
	{
		// This starts together with waitdeath. In the slow-motion case its first scaled second
		// takes about 10 real seconds and the remaining 3.25 s run at normal speed, so the count
		// rises about 13.25 s after the hit.
		yield return new WaitForSeconds(4.25f);
		Destroy(this.gameObject);
		Board.totalkilled ++;
	}

	IEnumerator runaway()
	{
		GetComponent<Animation>().CrossFade("death");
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
