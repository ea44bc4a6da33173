using UnityEngine;
using System.Collections;

public class tankfire : MonoBehaviour 
{
	public AudioClip rocketsound;
	public	Rigidbody projectile;
	private int FireTime;
	private Vector3 direction;
	 public void tankfirebull()
{

		
		
		
		// FireTime is 1 during the one-second cooldown after a shot, so calls made in that window
		// fire nothing.
		if (FireTime == 0) {
						StartCoroutine ("goRealBulet6");
				}
		
}




IEnumerator goRealBulet6()


	{



				Rigidbody instantiatedProjectile;
				
				
		// The shell sound plays only when the "sound" preference is 0.
		if(PlayerPrefs.GetInt("sound")==0)
		{
			PlayAudioClip(rocketsound, transform.position, 0.7f);
		}
		
				PlayerPrefs.SetInt("sniper",1);
				
				
				
			instantiatedProjectile = Instantiate (projectile,										// Set the position thanks to the parameters
				this.transform.position,
				Quaternion.identity) as Rigidbody;								// Cast as rigidbody
			
			instantiatedProjectile.velocity = direction;												// Then set it's velocity to direction
			
			instantiatedProjectile.GetComponent<Rigidbody>().AddForce (transform.forward * 2f);
			
			// This overwrites the velocity set from direction, so the shell leaves at 100 units
			// per second along the tank's local forward axis.
			instantiatedProjectile.velocity = transform.TransformDirection (new Vector3 (0f, 0f, 100f));
				
		FireTime = 1;
				
				
				yield return new WaitForSeconds (1f);

		FireTime=0;
		
				
    }





	AudioSource PlayAudioClip(AudioClip clip, Vector3 position, float volume){
		
		// Create an empty game object
		GameObject go = new GameObject ("One shot audio");
		// Set the position of the game object
		go.transform.position = position;
		// Create an audio source for it
		AudioSource source = go.AddComponent<AudioSource>();
		// Set the clip
		source.clip = clip;
		source.volume = volume;
		source.pitch = 1.05f;
		// Play it
		source.Play ();
		// Destroy the game object after it is played
		Destroy (go, clip.length);
		
		// Return it in case calling method would like to add more settings to it
		return source;
	}



}
