/*
 * Melee police enemy that chases and punches the player and is defeated after three hits. Each
 * frame it measures its distance to the Player-tagged object. Between 0.7 and 10 units it walks
 * toward the player through its CharacterController; inside 0.7 it plays a random punch, at most
 * once every two seconds. Bullets, kicks and punches each take one from killed and a third off the
 * Scrollbar. At zero it stops moving, plays death and is destroyed after 4.25 seconds, adding to
 * Board.totalkilled. Certain level and kill-count pairs slow the final death to a tenth of normal
 * speed.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class policefollow : MonoBehaviour 
{
	/// <summary>
	/// Counts hits remaining, not kills. Every branch of Update needs it above zero, so a defeated
	/// enemy stops chasing and punching.
	/// </summary>
	private int killed = 3;
	private Transform player;
	private float dis;
	private CharacterController controll;
	public string[] punches;
	/// <summary>
	/// Set while a punch plays so the punch branch runs at most once per two seconds; waitforpunch
	/// clears it.
	/// </summary>
	private bool punch;
	/// <summary>
	/// Nothing clears it once set, so after the first approach the enemy keeps following the player
	/// from any distance.
	/// </summary>
	private bool follow;
	
	public AudioClip bang, bang2, bang3;
	public Scrollbar scr;
	
	
	
	void Start ()
	{
		controll = GetComponent<CharacterController>();
	}
	
	
	void Update ()
	{
		player = GameObject.FindWithTag("Player").transform;
		dis = Vector3.Distance(transform.position,player.position);
		// A distance of exactly 0.7 matches no branch this frame. A distance of 10 or more matches
		// only the last branch, and only once follow is set.
		if(dis < 10 && dis > 0.7f && killed>0)
		{
			follow = true;
			transform.LookAt(player);
			GetComponent<Animation>().Play("walk");
			
			Vector3 direction =  player.position - transform.position;
			// Moves 1.5 units per second toward the player; CharacterController.Move applies no
			// gravity by itself.
			controll.Move(direction.normalized * 1.5f * Time.deltaTime);
		}
		
		else if( dis < 0.7f && !punch && killed>0)
		{
			punch = true;
			transform.LookAt(player);
			
			// Random.Range with ints excludes the upper bound, so this picks index 0 to 3 and
			// punches needs at least four entries.
			string anim = punches[Random.Range(0,4)];
			GetComponent<Animation>().CrossFade(""+anim);
			StartCoroutine("waitforpunch");
		}
		
		else if(follow && dis > 0.7 && killed>0)
		{
			transform.LookAt(player);
			GetComponent<Animation>().Play("walk");
			
			Vector3 direction =  player.position - transform.position;
			controll.Move(direction.normalized * 1.5f * Time.deltaTime);
		}
	}
	
	IEnumerator waitforpunch()
	{
		yield return new WaitForSeconds(2f);
		punch = false;
	}


	private void OnCollisionEnter(Collision col)
	{
		if(col.gameObject.tag == "playerbullet")
		{
			killed--;
			// Three hits of 0.3333 take a full bar to about 0.0001, so defeat is decided by
			// killed, not by the bar.
			scr.size = scr.size-0.3333f;
			GetComponent<Animation>().Play("hitreaction");
			StartCoroutine ("gobackidol");
			if (killed<=0)
			{
				// A bullet kill slows time only on level 2 with two kills already counted, unlike
				// the kick and punch lists below.
				if(PlayerPrefs.GetInt("Level")==2 && Board.totalkilled==2)
				{
					Time.timeScale=0.1f;
				} 
					GetComponent<Animation>().CrossFade("hitreaction");
					GetComponent<CharacterController>().enabled=false;
					StartCoroutine ("waitdeath");
					StartCoroutine("waitforcomplteanim");
			}
		}

		
	}
	
	private void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "Kick")
		{
			scr.size = scr.size-0.3333f;
			
			if(PlayerPrefs.GetInt("sound")==0)
			{

			AudioSource.PlayClipAtPoint(bang, transform.position, 100000f);
			}
			killed--;
			GetComponent<Animation>().Play("hitreaction");
			StartCoroutine ("gobackidol");
			if (killed<=0)
			{
				
				if(PlayerPrefs.GetInt("sound")==0)
			{
				AudioSource.PlayClipAtPoint(bang3, transform.position, 100000f);
			}
				// The final kick slows time for these level and kill-count pairs: level 2 at 2,
				// levels 3 and 4 at 4, level 7 at 6 and level 11 at 5. && binds tighter than ||,
				// so each pair is tested as one unit.
				if(PlayerPrefs.GetInt("Level")==2 && Board.totalkilled==2 || PlayerPrefs.GetInt("Level")==3&& Board.totalkilled==4 || 
				   PlayerPrefs.GetInt("Level")==4 && Board.totalkilled==4 || PlayerPrefs.GetInt("Level")==7 && Board.totalkilled==6 ||
				   PlayerPrefs.GetInt("Level")==11 && Board.totalkilled==5) 
				{
					Time.timeScale=0.1f;
				} 
				
				if(PlayerPrefs.GetInt("Level")==2 && Board.totalkilled==2)
				{
					// Starts clothdelay, which waits 4.25 seconds, the same delay as
					// waitforcomplteanim, before spawning the hat, shirt and pant prefabs.
					StartCoroutine("clothdelay");
				}
				GetComponent<Animation>().CrossFade("hitreaction");
				GetComponent<CharacterController>().enabled=false;
				StartCoroutine ("waitdeath");
				StartCoroutine("waitforcomplteanim");
			}
		}
		else if(other.gameObject.tag=="punch")
		{
			scr.size = scr.size-0.3333f;
			
			if(PlayerPrefs.GetInt("sound")==0)
			{
			
			AudioSource.PlayClipAtPoint(bang2, transform.position, 100000f);
			}
			killed--;
			GetComponent<Animation>().CrossFade("hitreaction");
			StartCoroutine ("gobackidol");
			if (killed<=0)
			{
				if(PlayerPrefs.GetInt("sound")==0)
			{
				AudioSource.PlayClipAtPoint(bang3, transform.position, 100000f);
			}
				// The punch list differs from the kick list: levels 3 and 4 need one kill already
				// counted, and level 7 is absent.
				if(PlayerPrefs.GetInt("Level")==2 && Board.totalkilled==2 || PlayerPrefs.GetInt("Level")==3 && Board.totalkilled==1 ||
				   PlayerPrefs.GetInt("Level")==4 && Board.totalkilled==1 || PlayerPrefs.GetInt("Level")==11 && Board.totalkilled==5)
				
				{
					Time.timeScale=0.1f;
				} 
				
				if(PlayerPrefs.GetInt("Level")==2 && Board.totalkilled==2)
				{
					StartCoroutine("clothdelay");
				}
				GetComponent<Animation>().Play("hitreaction");
				GetComponent<CharacterController>().enabled=false;
				StartCoroutine ("waitdeath");
				StartCoroutine("waitforcomplteanim");
			}
		}	
	}
	
	/// <summary>
	/// The first half-second can run in slow motion, about 5 real seconds at timeScale 0.1. Normal
	/// speed is then restored before death plays.
	/// </summary>
	private IEnumerator waitdeath()
	{
		yield return new WaitForSeconds (0.5f);
		Time.timeScale = 1f;
		yield return new WaitForSeconds (0.5f);
		GetComponent<Animation>().Play("death");
	}

	private IEnumerator gobackidol()
	{
		yield return new WaitForSeconds (1f);
		GetComponent<Animation>().Play("idle");
	}
	
	private IEnumerator deathbycar()
	{
		yield return new WaitForSeconds (3.25f);
		Destroy (gameObject);
		Board.totalkilled++;
		
	}
	
	private IEnumerator waitforcomplteanim()
	{	
		yield return  new WaitForSeconds(4.25f);
		Destroy (gameObject);
		// Destroy is deferred to the end of the frame, so this increment still runs. The level
		// checks above compare against this shared total.
		Board.totalkilled++;
		StopCoroutine("waitforcomplteanim");
		
	}
	
	private IEnumerator clothdelay()
	{
		yield return  new WaitForSeconds(4.25f);
		
		// Resources.Load needs prefabs named hat, shirt and pant under a Resources folder; each
		// spawns at this enemy's position.
		Instantiate(Resources.Load("hat"),transform.position,Quaternion.identity);
		Instantiate(Resources.Load("shirt"),transform.position,Quaternion.identity);
		Instantiate(Resources.Load("pant"),transform.position,Quaternion.identity);
		StopCoroutine("clothdelay");
		
	}
	
}
