/*
 * Makes an enemy face the player every frame and fire physics bullets at them while within 100
 * units, one volley at a time. Three player bullets kill it, and one sniper bullet does. Death
 * plays an animation and turns off the collider. Four seconds later it adds to Board.totalkilled
 * and destroys the object.
 */
using UnityEngine;
using System.Collections;
public class Enemyai : MonoBehaviour 
	{
	float currentDistance;
	int i ,j ,k;
	bool Shooting;
	public AudioClip bang;
	public Rigidbody bulletPre;
	public Transform gunTip;
	public float power = 100;
	public Animation enemy;
	private int fireTime = 0;
	public Renderer muzzleflas;
	public Light muzzlelight;
	int killed = 3;
	public AudioClip bang3;

	void Update () {

		Transform target = GameObject.FindWithTag ("Player").transform; 

		currentDistance = Vector3.Distance(transform.position, target.position);
		// Shooting stays true for the whole coroutine, so only one volley runs at a time. The
		// killed > 0 check stops new volleys once the enemy is dead.
		if(currentDistance < 100 && Shooting ==false && killed >0) {
			StartCoroutine ("ShootingStuff");
		}
		transform.LookAt(target);
	}

	IEnumerator ShootingStuff(){
		Shooting = true;
		// This uses the int overload, so power is a whole number from 2000 to 2999.
		power = Random.Range (2000, 3000);
		this.GetComponent<Animation>().Play("ak47");
		if (PlayerPrefs.GetInt ("sound") == 0) {
			AudioSource.PlayClipAtPoint(bang, transform.position, 100000);
		}
		Vector3 frwd = transform.TransformDirection(Vector3.forward);
		Rigidbody bulletShot = Instantiate(bulletPre,gunTip.position,gunTip.rotation) as Rigidbody;
		bulletShot.AddForce(frwd * power);
		muzzleflas.enabled = true;
		muzzlelight.enabled = true;
		yield return new WaitForSeconds(0.2f);
		muzzleflas.enabled = false;
		muzzlelight.enabled = false;
		// The int overload makes this pause 1 to 5 whole seconds, and Shooting is cleared only
		// after it.
		yield return new WaitForSeconds(Random.Range(1,6));
		Shooting = false;
	}	

	void OnCollisionEnter(Collision col){
		if (col.gameObject.tag == "playerbullet") {
			killed--;
			if (killed <= 0) {
				if (PlayerPrefs.GetInt ("sound") == 0) {
					AudioSource.PlayClipAtPoint (bang3, transform.position, 100000);
				}
				this.GetComponent<Animation> ().Play ("death");
				this.GetComponent<CapsuleCollider> ().enabled = false;
				StartCoroutine ("waitdeath");
			}
		} else if (col.gameObject.tag == "sniperbull") {
			if (PlayerPrefs.GetInt ("sound") == 0) {
				AudioSource.PlayClipAtPoint (bang3, transform.position, 100000);
			}
				killed = 0;
			this.GetComponent<Animation> ().Play ("death");
			this.GetComponent<CapsuleCollider> ().enabled = false;
			StartCoroutine ("waitdeath");
		}
	}

	IEnumerator waitdeath(){
		yield return new WaitForSeconds (4);
		Board.totalkilled++;
		Destroy (this.gameObject);
	}

}
