/*
 * A breakable wall: five punch-tagged hits break it. The break spawns a particle effect at fixed
 * coordinates, slows time to 0.1 and disables the collider. waitdelay then hides the mesh,
 * restores time and spawns the key prefab from Resources.
 */
using UnityEngine;
using System.Collections;

public class hammerwall : MonoBehaviour {
	
	public GameObject particle;
	
	public AudioClip bang;
	
	
	private int killed = 5;
	
	
	
	void OnTriggerEnter(Collider col)
	{
		
		
		
		if (col.gameObject.tag == "punch") 
		{
			
			if(PlayerPrefs.GetInt("sound") == 0)
			{
				AudioSource.PlayClipAtPoint(bang,transform.position,100000);
			}
			
			killed--;
			
			
			if (killed <= 0)
			{
				
				GameObject va = Instantiate (particle,new Vector3(80.635f , -5.402f , 12.867f),Quaternion.identity) as GameObject;
				
				Destroy(va,3.0f);
				Time.timeScale = 0.1f;
				
				GetComponent<Collider>().enabled = false;
				
				StartCoroutine("waitdelay");
				
				
			}
			
		}
		
	}
	
	
	IEnumerator waitdelay ()
	{
		
		
		
		
		
		
		// These waits use scaled time, so at 0.1 the 0.2 s and 0.3 s waits last about two and
		// three real seconds.
		yield return new WaitForSeconds (0.2f);
		
		gameObject.GetComponent<MeshRenderer>().enabled = false;
		
		yield return new WaitForSeconds (0.3f);



		Time.timeScale = 1f;
		
		yield return new WaitForSeconds (0.8f);
		Instantiate (Resources.Load("key"),new Vector3(80.767f , -5.505f , 12.902f),Quaternion.identity);
		
		StopCoroutine("waitdelay");
		
		
	}
	
	
}
