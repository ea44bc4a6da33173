/*
 * Runs the player's jump, roll, punch and kick moves when UI calls them.
 * CNAbstractController.touch1 picks the clip that follows a jump or roll: run when true, idle when
 * false. punchbool and kickbool block a new attack until the 0.8 s reset coroutine clears them,
 * while a parallel coroutine enables the limb colliders for the same 0.8 s. Sounds play only when
 * the sound preference is 0.
 */
using UnityEngine;
using System.Collections;

public class charactermove : MonoBehaviour {

	 public GameObject mainplayer;
	public string[] punches;
	public string[] kickes;

	bool punchbool;
	bool kickbool;
	public GameObject rightLeg;
	public GameObject leftHand;
	public GameObject rightHand;

	public AudioClip bang;

	
	void Start () {

		// Limb colliders start off, so they register hits only while an attack coroutine has
		// switched them on.
		rightLeg.GetComponent<Collider>().enabled = false;
		leftHand.GetComponent<Collider>().enabled = false;
		rightHand.GetComponent<Collider>().enabled = false;
	}

	
	void Update () {
	

	}




	public void jumpanim ()
	{
		// The guard checks this object's Animation, but the jump clip plays on mainplayer's. The
		// two branches differ only in which clip resumes after one second.
		if(CNAbstractController.touch1 && !GetComponent<Animation>().IsPlaying("jump"))
		{

			if(PlayerPrefs.GetInt("sound") == 0)
			{
				AudioSource.PlayClipAtPoint(bang,transform.position,100000);
			}
			mainplayer.GetComponent<Animation>().Play("jump");
			StartCoroutine("jumptorun");
		}
		
		else if(!CNAbstractController.touch1 && !GetComponent<Animation>().IsPlaying("jump"))
		{


			if(PlayerPrefs.GetInt("sound") == 0)
			{
				AudioSource.PlayClipAtPoint(bang,transform.position,100000);
			}
			mainplayer.GetComponent<Animation>().Play("jump");
			StartCoroutine("jumptoidle");
		}
	}



	public void punch ()
	{
		if (!punchbool) 
		{
			punchbool = true;
			
			// Speed 1.5 makes either punch clip play faster. Both clip states must exist, or the
			// indexer returns null.
			GetComponent<Animation>()["punch"].speed = 1.5f;
			GetComponent<Animation>()["punch2"].speed = 1.5f;



			// Random.Range with int bounds excludes the upper bound, so only punches[0] and
			// punches[1] can be picked. The array needs at least two entries.
			string punch = punches[Random.Range(0,2)];
			
			GetComponent<Animation>().CrossFade(""+punch);
			
			
			
			
			
			// Both coroutines are started by name, so punchbool clears and the hand colliders
			// switch off at the same 0.8 s mark.
			StartCoroutine("punchfalse");
			
			
			
			
			
			StartCoroutine("punchCollider");
		}
		
	}




	public void kick ()
	{
		if (!kickbool) 
		{
			kickbool = true;
			
			// As with punches, only kickes[0] and kickes[1] can be picked.
			string kickkkk = kickes[Random.Range(0,2)];
			
			
			GetComponent<Animation>()["kick"].speed = 1.5f;
			GetComponent<Animation>()["kickround"].speed = 1.5f;
			GetComponent<Animation>().CrossFade(""+kickkkk);


			
			StartCoroutine("kickfalse");
			
			
			
			
			
			StartCoroutine("kickCollider");
		}
	}



	public void rolling ()
	{
		if(CNAbstractController.touch1 && !GetComponent<Animation>().IsPlaying("rolling"))
		{
			mainplayer.GetComponent<Animation>().Play("rolling");

			if(PlayerPrefs.GetInt("sound") == 0)
			{
				AudioSource.PlayClipAtPoint(bang,transform.position,100000);
			}
			
			StartCoroutine("rollingtorun");
		}
		
		else if(!CNAbstractController.touch1 && !GetComponent<Animation>().IsPlaying("rolling"))
		{

			if(PlayerPrefs.GetInt("sound") == 0)
			{
				AudioSource.PlayClipAtPoint(bang,transform.position,100000);
			}
			mainplayer.GetComponent<Animation>().Play("rolling");
			StartCoroutine("rollingtoidle");

		}
	}



		IEnumerator rollingtoidle()
		{
			// Waits 1.458 s before idle replaces the roll clip; rollingtorun uses the same delay.
			yield return new WaitForSeconds(1.458f);
			GetComponent<Animation>().Play("idle");
		
		StopCoroutine("rollingtoidle");

		}

	
	IEnumerator rollingtorun()
	{
		yield return new WaitForSeconds(1.458f);
		GetComponent<Animation>().Play("run");
		
		StopCoroutine("rollingtorun");
		
	}



	IEnumerator jumptorun()
	{
		yield return new WaitForSeconds(1.0f);
		GetComponent<Animation>().Play("run");
	}


	IEnumerator jumptoidle()
	{
		yield return new WaitForSeconds(1.0f);
		GetComponent<Animation>().Play("idle");
	}

	IEnumerator punchfalse()
	{
		yield return new WaitForSeconds(0.8f);
		
		// If touch1 is still set when the punch ends, run restarts; otherwise the attack clip is
		// left as it is.
		if (CNAbstractController.touch1) 
		{
			GetComponent<Animation>().Play("run");
		}
		punchbool = false;
	}




	IEnumerator kickfalse()
	{
		yield return new WaitForSeconds(0.8f);
		
		if (CNAbstractController.touch1) 
		{
			GetComponent<Animation>().Play("run");
		}
		kickbool = false;
	}
	
	
	
	IEnumerator kickCollider()
	{
		rightLeg.GetComponent<Collider>().enabled = true;
		
		
		
		
		yield return new WaitForSeconds(0.8f);
		rightLeg.GetComponent<Collider>().enabled = false;
		
	}
	
	
	IEnumerator punchCollider()
	{
		
		
		leftHand.GetComponent<Collider>().enabled = true;
		rightHand.GetComponent<Collider>().enabled = true;
		
		
		
		yield return new WaitForSeconds(0.8f);
		leftHand.GetComponent<Collider>().enabled = false;
		rightHand.GetComponent<Collider>().enabled = false;
		
	}
	





}
