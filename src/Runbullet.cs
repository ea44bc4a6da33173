/*
 * Fires player projectiles, choosing the weapon from the integer saved under the PlayerPrefs key
 * "swapgun". Each frame, Update runs secondgun for the held, repeating weapons (values 2 and 4),
 * which use the fire flag set by pointerdown and pointerup. It calls fireBullet while F is held
 * for the single-shot weapons (values 1, 3 and 5). Each shot coroutine plays an animation and,
 * when "sound" is 0, plays a clip through PlayAudioClip. It then spawns a Rigidbody copy of a
 * prefab and sets its velocity. FireTime is the shared cooldown lock between fireBullet and the
 * single-shot coroutines.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class Runbullet : MonoBehaviour
{
	public Rigidbody projectile;

	public Rigidbody projectile1;

	public Rigidbody shellbull;

	private bool fire;

	public float speed = 7000f;

	private Vector3 direction;

	private RaycastHit hit;

	public AudioClip soundFire;

	public AudioClip pistol;

	/// <summary>
	/// Starting at -1 lets the first repeating shot pass the interval check in secondgun right
	/// away.
	/// </summary>
	private float lastFiretime = -1f;

	/// <summary>
	/// Shots per second for the repeating weapons: the minimum gap is 1 / 15 ≈ 0.067 s.
	/// </summary>
	private float frequency = 15f;

	/// <summary>
	/// 0 means a single-shot weapon is ready. 1 means its coroutine is still in cooldown.
	/// </summary>
	private int FireTime;

	private Rigidbody instantiatedProjectile;

	public static bool locked1;

	public GameObject machinepos;

	public GameObject rpgpos;

	public static Transform target1;

	public AudioClip rocketsound;

	private int MyBullet = 10;

	public Animation mainplayer;

	public Texture aTexture;

	public Rect position;

	public static GameObject target;

	public GameObject sniperpos;

	public void Start()
	{
		// Resolves to the Animation component on the same GameObject as the assigned reference, so
		// mainplayer must be set in the inspector before Start.
		mainplayer = mainplayer.GetComponent<Animation>();
		position = new Rect(771.9f, 60.2f, 38f, 36.1f);
	}

	private void Update()
	{
		secondgun();
		// Recomputed every frame as the world-space forward axis. Shot coroutines copy it into the
		// new projectile's velocity before replacing that velocity.
		direction = base.transform.TransformDirection(Vector3.forward);
		Debug.DrawRay(base.transform.position, direction * 10000f, Color.green);
		if (Input.GetKey(KeyCode.F))
		{
			fireBullet();
		}
	}

	private IEnumerator waitfortar()
	{
		// Clears the static locked1 flag after 10 s of scaled time.
		yield return new WaitForSeconds(10f);
		locked1 = false;
	}

	public void fireBullet()
	{
		if (PlayerPrefs.GetInt("swapgun") == 1)
		{
			// Each single-shot coroutine sets FireTime to 1 until its cooldown ends. While it is 1,
			// holding F does not start another shot.
			if (FireTime == 0)
			{
				StartCoroutine("goRealBulet2");
			}
		}
		else if (PlayerPrefs.GetInt("swapgun") == 3)
		{
			if (FireTime == 0)
			{
				StartCoroutine("goRealBulet4");
			}
		}
		else if (PlayerPrefs.GetInt("swapgun") == 5 && FireTime == 0)
		{
			StartCoroutine("goRealBulet5");
		}
	}

	private IEnumerator goRealBulet1()
	{
		mainplayer.Play("machine");
		if (PlayerPrefs.GetInt("sound") == 0)
		{
			PlayAudioClip(soundFire, base.transform.position, 0.7f);
		}
		// Machine-gun rounds spawn at machinepos rather than at this transform.
		instantiatedProjectile = UnityEngine.Object.Instantiate(projectile, machinepos.transform.position, base.transform.rotation) as Rigidbody;
		instantiatedProjectile.velocity = direction;
		instantiatedProjectile.GetComponent<Rigidbody>().AddForce(-base.transform.right * 1f);
		// This sets the final speed: 100 units/s along this object's forward axis plus 1 upward,
		// turned into world space.
		instantiatedProjectile.velocity = base.transform.TransformDirection(new Vector3(0f, 1f, 100f));
		// There is no cooldown here, so the rate of fire comes only from the frequency check in
		// secondgun.
		yield return new WaitForSeconds(0f);
	}

	private IEnumerator goRealBulet2()
	{
		mainplayer.Play("pistol");
		if (PlayerPrefs.GetInt("sound") == 0)
		{
			PlayAudioClip(pistol, base.transform.position, 0.7f);
		}
		instantiatedProjectile = UnityEngine.Object.Instantiate(projectile, base.transform.position, base.transform.rotation) as Rigidbody;
		instantiatedProjectile.velocity = direction;
		instantiatedProjectile.GetComponent<Rigidbody>().AddForce(-base.transform.right * 2f);
		instantiatedProjectile.velocity = base.transform.TransformDirection(new Vector3(0f, 0f, 100f));
		// Locks fireBullet for one second, so holding F gives one pistol shot per second.
		FireTime = 1;
		yield return new WaitForSeconds(1f);
		FireTime = 0;
	}

	private IEnumerator goRealBulet3()
	{
		// Doubles the playback speed of the ak47 clip for this shot.
		mainplayer["ak47"].speed = 2f;
		mainplayer.Play("ak47");
		if (PlayerPrefs.GetInt("sound") == 0)
		{
			PlayAudioClip(soundFire, base.transform.position, 0.7f);
		}
		instantiatedProjectile = UnityEngine.Object.Instantiate(projectile, base.transform.position, base.transform.rotation) as Rigidbody;
		instantiatedProjectile.velocity = direction;
		instantiatedProjectile.GetComponent<Rigidbody>().AddForce(-base.transform.right * 2f);
		instantiatedProjectile.velocity = base.transform.TransformDirection(new Vector3(0f, 0f, 100f));
		FireTime = 1;
		yield return new WaitForSeconds(1f);
		FireTime = 0;
	}

	private IEnumerator goRealBulet4()
	{
		mainplayer.Play("shotgun");
		// The lock is taken before the 1.4 s wind-up. Sound and projectile come only after it, and
		// the lock lasts about 1.4 + 1.142 = 2.542 s in all.
		FireTime = 1;
		yield return new WaitForSeconds(1.4f);
		if (PlayerPrefs.GetInt("sound") == 0)
		{
			PlayAudioClip(rocketsound, base.transform.position, 0.7f);
		}
		instantiatedProjectile = UnityEngine.Object.Instantiate(projectile, base.transform.position, base.transform.rotation) as Rigidbody;
		instantiatedProjectile.velocity = direction;
		instantiatedProjectile.GetComponent<Rigidbody>().AddForce(-base.transform.right * 2f);
		instantiatedProjectile.velocity = base.transform.TransformDirection(new Vector3(0f, 0f, 100f));
		yield return new WaitForSeconds(1.142f);
		FireTime = 0;
	}

	private IEnumerator goRealBulet5()
	{
		mainplayer["rpg"].speed = 1.7f;
		mainplayer.Play("rpg");
		if (PlayerPrefs.GetInt("sound") == 0)
		{
			PlayAudioClip(rocketsound, base.transform.position, 0.7f);
		}
		// Rockets use the second prefab, projectile1, and spawn at rpgpos.
		instantiatedProjectile = UnityEngine.Object.Instantiate(projectile1, rpgpos.transform.position, base.transform.rotation) as Rigidbody;
		instantiatedProjectile.velocity = direction;
		instantiatedProjectile.GetComponent<Rigidbody>().AddForce(-base.transform.right * 2f);
		instantiatedProjectile.velocity = base.transform.TransformDirection(new Vector3(0f, 0f, 100f));
		FireTime = 1;
		yield return new WaitForSeconds(1f);
		FireTime = 0;
	}

	private AudioSource PlayAudioClip(AudioClip clip, Vector3 position, float volume)
	{
		// Each call makes a temporary GameObject with its own AudioSource, so overlapping shots do
		// not cut each other off.
		GameObject obj = new GameObject("One shot audio");
		obj.transform.position = position;
		AudioSource audioSource = obj.AddComponent<AudioSource>();
		audioSource.clip = clip;
		audioSource.volume = volume;
		audioSource.pitch = 1.05f;
		audioSource.Play();
		// Removes the temporary object once the clip has had time to finish. clip must not be
		// null, because its length is read here.
		UnityEngine.Object.Destroy(obj, clip.length);
		return audioSource;
	}

	public void pointerdown()
	{
		// A press during pause (timeScale 0) is ignored, so fire stays false.
		if (!(Time.timeScale == 0f))
		{
			fire = true;
		}
	}

	public void pointerup()
	{
		fire = false;
	}

	public void secondgun()
	{
		if (PlayerPrefs.GetInt("swapgun") == 2)
		{
			// Example: with frequency 15, a new shot starts only once more than 0.0667 s have
			// passed since lastFiretime.
			if (fire && Time.time > lastFiretime + 1f / frequency)
			{
				StartCoroutine("goRealBulet3");
				lastFiretime = Time.time;
			}
		}
		else if (PlayerPrefs.GetInt("swapgun") == 4 && fire && Time.time > lastFiretime + 1f / frequency)
		{
			StartCoroutine("goRealBulet1");
			lastFiretime = Time.time;
		}
	}

	public void tar()
	{
		// Puts the last spawned projectile at this object's position, moved toward the static
		// target by at most 80 × deltaTime (1.6 units at deltaTime 0.02). Both
		// instantiatedProjectile and target must be set.
		instantiatedProjectile.transform.position = Vector3.MoveTowards(base.transform.position, target.transform.position, Time.deltaTime * 80f);
	}
}
