/*
 * Runs an enemy that chases and punches the object named "mainplayer", reacts to hits and dies.
 * killed starts at 45 and counts down. Two bullet hits (45 → 44 → 43) kill at once. Kicks and
 * punches each remove 1 and cut scr.size by 1/45, so 45 of them remove 1.0 from the bar. On death,
 * time slows, the death animation plays, and after 4.25 s the object is destroyed,
 * Board.totalkilled rises and a "wallhamer" prefab spawns.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class attackonplayer : MonoBehaviour
{
	private float distance;

	private Transform player;

	public string[] punches;

	private bool punch;

	private GameObject key;

	public AudioClip bang;

	public AudioClip bang2;

	public AudioClip bang3;

	public Scrollbar scr;

	private CharacterController controll;

	private int killed = 45;

	private void Start()
	{
		controll = GetComponent<CharacterController>();
		// Both branches set the same value of 45.
		if (PlayerPrefs.GetInt("Level") == 6)
		{
			killed = 45;
		}
		else
		{
			killed = 45;
		}
	}

	private void Update()
	{
		// Looked up by name every frame. An object named "mainplayer" must exist, or this throws.
		player = GameObject.Find("mainplayer").transform;
		distance = Vector3.Distance(player.position, base.transform.position);
		// Chases at 1 unit/s between 0.7 and 20 units away. At a distance of exactly 0.7 neither
		// branch runs.
		if (distance < 20f && distance > 0.7f && killed > 0)
		{
			base.transform.LookAt(player);
			GetComponent<Animation>().Play("walk");
			Vector3 normalized = player.position - base.transform.position;
			controll.Move(normalized.normalized * 1f * Time.deltaTime);
		}
		else if (distance < 0.7f && !punch && killed > 0)
		{
			punch = true;
			base.transform.LookAt(player);
			// The integer Random.Range excludes 4, so it picks indices 0 to 3, and punches needs
			// at least four entries.
			string animation = punches[Random.Range(0, 4)];
			GetComponent<Animation>().CrossFade(string.Empty + animation);
			// Blocks a new punch for 2 s.
			StartCoroutine("waitforpunch");
		}
	}

	private IEnumerator waitforpunch()
	{
		yield return new WaitForSeconds(2f);
		punch = false;
	}

	private void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.tag == "playerbullet")
		{
			killed--;
			GetComponent<Animation>().Play("hitreaction");
			StartCoroutine("gobackidol");
			if (killed <= 43)
			{
				GetComponent<Animation>().CrossFade("hitreaction");
				GetComponent<CharacterController>().enabled = false;
				GetComponent<CapsuleCollider>().enabled = false;
				// Zeroing killed stops Update from chasing or punching again.
				killed = 0;
				StartCoroutine("waitdeath");
				StartCoroutine("waitforcomplteanim");
			}
		}
	}

	private void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Kick")
		{
			scr.size -= 0.022222223f;
			if (PlayerPrefs.GetInt("sound") == 0)
			{
				AudioSource.PlayClipAtPoint(bang, base.transform.position, 100000f);
			}
			killed--;
			GetComponent<Animation>().Play("hitreaction");
			StartCoroutine("gobackidol");
			if (killed <= 0)
			{
				if (PlayerPrefs.GetInt("sound") == 0)
				{
					AudioSource.PlayClipAtPoint(bang3, base.transform.position, 100000f);
				}
				// Slow motion: waitdeath waits 0.5 s of scaled time, which is about 5 real seconds
				// at scale 0.1, before restoring 1.
				Time.timeScale = 0.1f;
				GetComponent<Animation>().CrossFade("hitreaction");
				GetComponent<CapsuleCollider>().enabled = false;
				StartCoroutine("waitdeath");
				StartCoroutine("waitforcomplteanim");
			}
		}
		else if (other.gameObject.tag == "punch")
		{
			if (PlayerPrefs.GetInt("sound") == 0)
			{
				AudioSource.PlayClipAtPoint(bang2, base.transform.position, 100000f);
			}
			scr.size -= 0.022222223f;
			killed--;
			GetComponent<Animation>().CrossFade("hitreaction");
			StartCoroutine("gobackidol");
			if (killed <= 0)
			{
				if (PlayerPrefs.GetInt("sound") == 0)
				{
					AudioSource.PlayClipAtPoint(bang3, base.transform.position, 100000f);
				}
				Time.timeScale = 0.1f;
				GetComponent<Animation>().Play("hitreaction");
				GetComponent<CapsuleCollider>().enabled = false;
				StartCoroutine("waitdeath");
				StartCoroutine("waitforcomplteanim");
			}
		}
	}

	private IEnumerator waitdeath()
	{
		yield return new WaitForSeconds(0.5f);
		Time.timeScale = 1f;
		yield return new WaitForSeconds(0.5f);
		GetComponent<Animation>().Play("death");
	}

	private IEnumerator gobackidol()
	{
		yield return new WaitForSeconds(1f);
		GetComponent<Animation>().Play("idle");
	}

	private IEnumerator deathbycar()
	{
		yield return new WaitForSeconds(3.25f);
		Object.Destroy(base.gameObject);
		Board.totalkilled++;
	}

	private IEnumerator waitforcomplteanim()
	{
		yield return new WaitForSeconds(4.25f);
		Object.Destroy(base.gameObject);
		Board.totalkilled++;
		// The prefab from Resources spawns at a fixed world position, not at the enemy.
		Object.Instantiate(Resources.Load("wallhamer"), new Vector3(80.626f, -5.22f, 13.11f), Quaternion.identity);
		StopCoroutine("waitforcomplteanim");
	}

	private IEnumerator runaway()
	{
		// Plays the death crossfade, waits 2.5 s, then runs at Wander_Girl speed 1.2 for 20 s
		// before returning to 0.3. A Wander_Girl component is needed on this object.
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
