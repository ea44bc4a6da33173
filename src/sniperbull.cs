/*
 * Fires a sniper projectile when sniperfire is called, at most once per second. goRealBulet6 plays
 * the shot sound if sound is on and sets the sniper preference to 1. It then spawns the projectile
 * at this transform, sends it forward and holds FireTime at 1 for one second to block further
 * shots.
 */
using UnityEngine;
using System.Collections;

public class sniperbull : MonoBehaviour 
{

	public AudioClip rocketsound;
	public Rigidbody projectile;
	/// <summary>
	/// Set to 1 while the one-second cooldown runs and 0 when a shot is allowed.
	/// </summary>
	private int FireTime;
	private Vector3 direction;
	
	
	public void sniperfire()
	{
		
		if(FireTime == 0)
		{
			StartCoroutine("goRealBulet6");
		}
		
		
	}
	
	private IEnumerator goRealBulet6()
	{
		
		if(PlayerPrefs.GetInt ("sound") == 0)
		{
			
			PlayAudioClip(rocketsound, transform.position, 0.7f);
		}
		
		PlayerPrefs.SetInt("sniper",1);
		
		Rigidbody instantiatedProjectile = Instantiate(projectile, transform.position, transform.rotation) as Rigidbody;
		
		instantiatedProjectile.velocity = direction;
		
		instantiatedProjectile.GetComponent<Rigidbody>().AddForce(transform.forward * 2f);
		
		// Sets the velocity to 100 units per second along this object's forward axis, converted to
		// world space.
		instantiatedProjectile.velocity = transform.TransformDirection(new Vector3(0,0,100));
		
		FireTime = 1;
		
		yield return new WaitForSeconds (1.0f);
		
		FireTime = 0;
	}
	
	private AudioSource PlayAudioClip(AudioClip clip, Vector3 position, float volume)
	{
		
		// Builds a temporary object with its own AudioSource so the clip plays at pitch 1.05. The
		// object is destroyed after clip.length seconds.
		GameObject go = new GameObject("One shot audio");
		
		go.transform.position = position;
		
		AudioSource source = go.AddComponent<AudioSource>();
		
		source.clip = clip;
		
		source.volume = volume;
		
		source.pitch = 1.05f;
		
		source.Play();
		
		Destroy(go, clip.length);
		
		return source;
		
	}

}
