/*
 * Runs an enemy that takes three hits from "Kick" or "punch" triggers before it dies, and dies at
 * once when hit by a "sniperbull" collision. Each hit plays a sound if the sound preference is 0,
 * plays hitreaction, and returns to the "exer" animation a second later. On death the capsule
 * collider is disabled, "death" plays after one second and the object is destroyed after 4.25
 * seconds.
 */
using UnityEngine;
using System.Collections;

public class exerciescript : MonoBehaviour {

	public AudioClip bang,bang2,bang3;
	/// <summary>
	/// Hits left before death; a kick or punch subtracts one, so the third hit brings it to 0.
	/// </summary>
	private int killed=3;
		// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{

	}





	void OnTriggerEnter( Collider other) 
	{



					if(other.gameObject.tag == "Kick")
					{
				
			if (PlayerPrefs.GetInt("sound") == 0)
			{
				
				AudioSource.PlayClipAtPoint (bang2, transform.position, 100000.0f);
			}
						killed--;
			GetComponent<Animation>().Play("hitreaction");
			StartCoroutine ("gobackidol");
			// When Board.totalkilled is 2, time slows to 0.1. WaitForSeconds runs on scaled time,
			// so waitdeath's one second lasts about ten real seconds before it restores normal
			// speed. waitforcomplteanim's remaining 3.25 seconds then pass at normal speed.
			if(killed<=0 && Board.totalkilled==2)
			{
				
				if (PlayerPrefs.GetInt("sound") == 0)
				{
					
					AudioSource.PlayClipAtPoint (bang3, transform.position, 100000.0f);
				}
				
				Time.timeScale=0.1f;
				GetComponent<Animation>().CrossFade("hitreaction");
				GetComponent<CapsuleCollider>().enabled=false;
				StartCoroutine("waitdeath");
				StartCoroutine("waitforcomplteanim");
			

			}
			else if(killed<=0)
			{
				
				if (PlayerPrefs.GetInt("sound") == 0)
				{
					
					AudioSource.PlayClipAtPoint (bang3, transform.position, 100000.0f);
				}
				GetComponent<Animation>().CrossFade("hitreaction");
				GetComponent<CapsuleCollider>().enabled=false;
				StartCoroutine("waitdeath");
				StartCoroutine("waitforcomplteanim");
			
			}
					}

					else if( other.gameObject.tag == "punch") 
					{
				
				if (PlayerPrefs.GetInt("sound") == 0)
				{
					
					AudioSource.PlayClipAtPoint (bang, transform.position, 100000.0f);
				}
						killed--;
			GetComponent<Animation>().CrossFade("hitreaction");
			StartCoroutine ("gobackidol");
			if(killed<=0 && Board.totalkilled==2)
			{
				
				if (PlayerPrefs.GetInt("sound") == 0)
				{
					
					AudioSource.PlayClipAtPoint (bang3, transform.position, 100000.0f);
				}
				Time.timeScale=0.1f;
				GetComponent<Animation>().Play("hitreaction");
				GetComponent<CapsuleCollider>().enabled=false;
				StartCoroutine("waitdeath");
				StartCoroutine("waitforcomplteanim");
			

			}
			else if(killed<=0)
			{
				
				if (PlayerPrefs.GetInt("sound") == 0)
				{
					
					AudioSource.PlayClipAtPoint (bang3, transform.position, 100000.0f);
				}
				GetComponent<Animation>().Play("hitreaction");
				GetComponent<CapsuleCollider>().enabled=false;
				StartCoroutine("waitdeath");
				StartCoroutine("waitforcomplteanim");
			
			}
					}
	}
		


/// <summary>
/// A sniper bullet kills at once, whatever killed holds, and it skips the slow-motion case.
/// </summary>
void OnCollisionEnter(Collision other)
	{
		if(other.gameObject.tag == "sniperbull")
		{
			
			if (PlayerPrefs.GetInt("sound") == 0)
			{
				
				AudioSource.PlayClipAtPoint (bang3, transform.position, 100000.0f);
			}
			GetComponent<Animation>().CrossFade("hitreaction");
			GetComponent<CapsuleCollider>().enabled=false;
			StartCoroutine("waitdeath");
				StartCoroutine("waitforcomplteanim");
			
		}




	}

		
				/// <summary>
				/// Starts together with waitforcomplteanim, so "death" begins about three scaled
				/// seconds before the object is destroyed.
				/// </summary>
				IEnumerator waitdeath()
					{
	
						   yield return new WaitForSeconds(1f);
Time.timeScale=1f;
		
						GetComponent<Animation>().Play("death");
				
			         
					}

				IEnumerator gobackidol()
					{
	
						   yield return new WaitForSeconds(1f);
		
GetComponent<Animation>().Play("exer");
					}


IEnumerator deathbycar()
					{
	
				

					yield return new WaitForSeconds(3.25f);
	
					Destroy(gameObject);
				
			
					}


IEnumerator waitforcomplteanim()
					{
	
						yield return new WaitForSeconds(4.25f);
	
						Destroy(gameObject);


					}



}
