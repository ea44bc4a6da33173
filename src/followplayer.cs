/*
 * A melee enemy that walks toward the Player-tagged object, punches when close and takes ten hits
 * to die. Bullets, kicks and punches each remove one hit, and kicks and punches also shrink the
 * scr scrollbar by 0.1. On the last hit it disables its CharacterController and capsule collider.
 * waitdeath then plays the death clip, and waitforcomplteanim destroys the object and adds one to
 * Board.totalkilled after 4.25 s.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class followplayer : MonoBehaviour {
	
	public string[] punches;
	private Transform player;
	private float dis;

	private CharacterController controll;
	private bool punch;
	public AudioClip bang;
	public AudioClip bang2;
	public AudioClip bang3;

	public Scrollbar scr;
	
	private int killed = 10;
	
	// Use this for initialization
	void Start ()
	{
		controll = GetComponent<CharacterController>();	
	}
	
	// Update is called once per frame
	void Update ()
	{
		player = GameObject.FindWithTag ("Player").transform;
		
		dis = Vector3.Distance (transform.position, player.position);
		
		// Between 0.7 and 20 units it walks at one unit per second, and inside 0.7 it punches. At
		// exactly 0.7 or beyond 20 it does nothing. Every branch also needs killed above 0, so a
		// dead enemy stops.
		if (dis < 20f && dis > 0.7f && killed > 0) 
		{
			transform.LookAt(player);
			
			GetComponent<Animation>().Play("walk");
			
			Vector3 playerpos = (player.position - transform.position);
			
			controll.Move (playerpos.normalized * 1f * Time.deltaTime);
		}
		
		else if (dis < 0.7f && !punch && killed > 0) 
		{
			
			punch = true;
			
			
			
			transform.LookAt(player);
			
			// The int range 0..3 needs at least four entries in punches. punch stays set for two
			// seconds, which spaces out attacks.
			string punches1 = punches [Random.Range (0, 4)];
			
			GetComponent<Animation>().CrossFade (""+punches1);
			
			StartCoroutine("waitforpunch");
			
			
			
		}
		
		
		
	}
	
	IEnumerator waitforpunch ()
	{
		yield return new WaitForSeconds (2f);
		
		punch = false;
	}

	void OnCollisionEnter (Collision col)
	{
		if (col.gameObject.tag == "playerbullet") 
		{
			killed--;

			GetComponent<Animation>().Play("hitreaction");

			StartCoroutine("gobackidol");
			
			if (killed <= 0) 
			{
				if(PlayerPrefs.GetInt("sound") == 0)
				{
					AudioSource.PlayClipAtPoint(bang3,transform.position,100000);
				}
				// Slow motion to 0.1 happens only on Level 5, when the counter already reads 4.
				if(PlayerPrefs.GetInt("Level") == 5 && Board.totalkilled == 4)
				{
					Time.timeScale = 0.1f;

				}
				
				GetComponent<Animation>().CrossFade("hitreaction");
				
				GetComponent<CharacterController>().enabled = false;
				
				GetComponent<CapsuleCollider>().enabled = false;
				
				StartCoroutine("waitdeath");
				
				
				StartCoroutine("waitforcomplteanim");
			}
			
			
			
		}
	}
	
	void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag == "Kick")
		{
			if(PlayerPrefs.GetInt("sound") == 0)
			{
				AudioSource.PlayClipAtPoint(bang,transform.position,100000);
			}
			
			
			killed--;

			// Ten kicks or punches lower the size by 1.0 in total, matching the ten hits in
			// killed.
			scr.size -= 0.1f;


			GetComponent<Animation>().Play("hitreaction");

			StartCoroutine("gobackidol");
			
			if (killed <= 0) 
			{
				if(PlayerPrefs.GetInt("sound") == 0)
				{
					AudioSource.PlayClipAtPoint(bang3,transform.position,100000);
				}
				if(PlayerPrefs.GetInt("Level") == 5 && Board.totalkilled == 4)
				{
					Time.timeScale = 0.1f;
					
				}
				GetComponent<Animation>().CrossFade("hitreaction");
				
				GetComponent<CharacterController>().enabled = false;
				
				GetComponent<CapsuleCollider>().enabled = false;
				
				StartCoroutine("waitdeath");
				
				
				StartCoroutine("waitforcomplteanim");
			}
		}
		
		else if (other.gameObject.tag == "punch")
		{



			if(PlayerPrefs.GetInt("sound") == 0)
			{
				AudioSource.PlayClipAtPoint(bang2,transform.position,100000);
			}
			
			killed--;

			scr.size -= 0.1f;


			GetComponent<Animation>().CrossFade("hitreaction");

			StartCoroutine("gobackidol");
			
			if (killed <= 0) 
			{
				if(PlayerPrefs.GetInt("sound") == 0)
				{
					AudioSource.PlayClipAtPoint(bang3,transform.position,100000);
				}
				if(PlayerPrefs.GetInt("Level") == 5 && Board.totalkilled == 4)
				{
					Time.timeScale = 0.1f;
					
				}

				GetComponent<Animation>().Play("hitreaction");
				
				GetComponent<CharacterController>().enabled = false;
				
				GetComponent<CapsuleCollider>().enabled = false;
				
				StartCoroutine("waitdeath");
				
				
				StartCoroutine("waitforcomplteanim");
			}
		}
		
		
		
		
		
	}
	
	IEnumerator waitdeath ()
	{

		// WaitForSeconds uses scaled time, so at scale 0.1 this half second lasts five real
		// seconds. Scale is then set to 1 whether or not it was slowed.
		yield return new WaitForSeconds (0.5f);
		
		Time.timeScale = 1f;

		yield return new WaitForSeconds (0.5f);
		

		GetComponent<Animation>().Play("death");
		
		
		
	
	
	}

	IEnumerator gobackidol()
	{
		yield return new WaitForSeconds (1f);

		GetComponent<Animation>().Play("idle");


	}
	IEnumerator deathbycar ()
	{
		yield return new WaitForSeconds (3.25f);
		Destroy (gameObject);
		Board.totalkilled++;
		
	}


	IEnumerator waitforcomplteanim ()
	{
		yield return new WaitForSeconds (4.25f);
		// Destroy takes effect at the end of the frame, so the increment after it still runs.
		Destroy (gameObject);
		Board.totalkilled++;

		StopCoroutine("waitforcomplteanim");
		
	}

}
