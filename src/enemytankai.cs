/*
 * An enemy gunner that turns toward a target chosen by the getintank preference and, within 100
 * units, fires a rigidbody bullet every few seconds. ShootingStuff keeps Shooting set for a whole
 * cycle, so Update runs at most one cycle at a time. Three playerbullet hits, or one sniperbull or
 * tank2 hit, play death and disable the capsule collider. Four seconds later it adds one to
 * Board.totalkilled and destroys the object.
 */
using UnityEngine;
using System.Collections;

public class enemytankai : MonoBehaviour {

	
	
	private float currentDistance;
	
	int i;
	int j;
	int k;
	
	
	bool Shooting;
	
	public AudioClip bang;
	
	public Rigidbody bulletPre;
	
	public Transform gunTip;

	
	public Animation enemy;

	public float power = 100;
	
	private int fireTime;
	
	private Transform player;
	
	
	private int killed = 3;


	public Renderer muzzleflas;

	public Light muzzlelight;
	
	void Update() 
	{

		// A value of 2 targets the object tagged tank and 1 targets the one tagged Player. Any
		// other value keeps the last distance, which starts at 0 and so passes the range check.
		if (PlayerPrefs.GetInt ("getintank") == 2) 
		{
			player = GameObject.FindWithTag ("tank").transform;
			
			currentDistance = Vector3.Distance (transform.position, player.position);
			
			transform.LookAt (player);
		}
		
		else if (PlayerPrefs.GetInt ("getintank") == 1)
		{
			player = GameObject.FindWithTag ("Player").transform;
			
			currentDistance = Vector3.Distance (transform.position, player.position);
			
			transform.LookAt (player);
		}
		
		if (currentDistance < 100 && !Shooting && killed > 0) 
		{
			StartCoroutine("ShootingStuff");
		}
		
		
	}
	

	
	IEnumerator ShootingStuff()
	{
		
		Shooting = true;
		
		// Both bounds are ints, so power is a whole number from 2000 to 2999. It is applied along
		// this object's forward, not the gun tip's.
		power = Random.Range (2000, 3000);
		
		
		
		
		
		


		GetComponent<Animation> ().Play ("ak47");

		if(PlayerPrefs.GetInt("sound") == 0)
		{
			AudioSource.PlayClipAtPoint(bang,transform.position,100000);
		}
		
		
		
		Vector3 frwd = transform.TransformDirection(Vector3.forward);

		
		
		Rigidbody bulletShot = Instantiate(bulletPre, gunTip.position, gunTip.rotation) as Rigidbody;
		
		
		
		bulletShot.AddForce(frwd * power);

		muzzleflas.enabled = true;

		muzzlelight.enabled = true;

		
		
		yield return new WaitForSeconds (0.2f);

		muzzleflas.enabled = false;

		muzzlelight.enabled = false;


		
		
		// Int bounds make this pause 5 or 6 seconds before Shooting clears.
		yield return new WaitForSeconds (Random.Range(5,7));

		
		Shooting = false;
		
		
		
	}



	void OnCollisionEnter (Collision col)
	{
		if (col.gameObject.tag == "playerbullet") 
		{
			
			killed--;
				
				if (killed <= 0)
				{
				GetComponent<Animation>().Play("death");
				
				GetComponent<CapsuleCollider>().enabled = false;
				
			
				StartCoroutine("waitdeath");
			}

			
			
		}

		else if (col.gameObject.tag == "sniperbull") 
		{
			killed = 0;
			GetComponent<Animation>().Play("death");
			
			GetComponent<CapsuleCollider>().enabled = false;
			
			
			StartCoroutine("waitdeath");
		}

		else if (col.gameObject.tag == "tank2") 
		{
			killed = 0;
			GetComponent<Animation>().Play("death");
			
			GetComponent<CapsuleCollider>().enabled = false;
			
			
			StartCoroutine("waitdeath");
		}
		
	}
	
	IEnumerator waitdeath ()
	{
		yield return new WaitForSeconds (4.0f);
		Board.totalkilled++;
		
		Destroy (gameObject);
	}



}
