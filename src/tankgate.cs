/*
 * On level 12, opens a door with the "doortank" animation when the player enters this trigger. The
 * first time the player leaves it, spawns four cars and nine policeshoot2 objects from Resources.
 */
using UnityEngine;

public class tankgate : MonoBehaviour {

	// Use this for initialization
	void Start ()
	{
	// Resets the tankins flag each time the scene starts, so the spawn in OnTriggerExit can run
	// once per play of the scene.
	PlayerPrefs.SetInt ("tankins", 0);
	}
	


	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag=="Player"&&PlayerPrefs.GetInt("Level")==12)
		{
		
		GetComponent<Animation>().Play("doortank");
		}
	
	}

void OnTriggerExit(Collider col)
	{

	if(col.gameObject.tag=="Player"&&PlayerPrefs.GetInt("tankins")==0&&PlayerPrefs.GetInt("Level")==12)
	{
		
		
		// Resources.Load returns null for a missing prefab, and Instantiate then throws, which
		// stops the spawn before tankins is set.
		Instantiate (Resources.Load("car1"), new Vector3 ( 90.58f, -7.51f, 8.37f), Quaternion.identity);
		Instantiate (Resources.Load("car2"), new Vector3 ( 98.52f, -7.841082f, 24.39f), Quaternion.identity);
		Instantiate (Resources.Load("car3"), new Vector3 ( 98.99879f, -7.823736f, 27.9427f), Quaternion.identity);
		Instantiate (Resources.Load("car2"), new Vector3 ( 107.39f, -7.841082f, 19.1f), Quaternion.identity);

		Instantiate (Resources.Load("policeshoot2"), new Vector3(91.206f ,-8.325f,9.19f), Quaternion.identity);
		
		// Each of these eight police spawns gets its own random spot at a fixed height: x from
		// 91.88 to 120.6 and z from 20.79 to 30.89.
		Instantiate (Resources.Load("policeshoot2"), new Vector3(Random.Range(91.88f ,120.6f) ,-8.325f,Random.Range(20.79f ,30.89f)), Quaternion.identity);
		Instantiate (Resources.Load("policeshoot2"), new Vector3(Random.Range(91.88f ,120.6f) ,-8.325f,Random.Range(20.79f ,30.89f)), Quaternion.identity);
		Instantiate (Resources.Load("policeshoot2"), new Vector3(Random.Range(91.88f ,120.6f) ,-8.325f,Random.Range(20.79f ,30.89f)), Quaternion.identity);
		Instantiate (Resources.Load("policeshoot2"), new Vector3(Random.Range(91.88f ,120.6f) ,-8.325f,Random.Range(20.79f ,30.89f)), Quaternion.identity);
		Instantiate (Resources.Load("policeshoot2"), new Vector3(Random.Range(91.88f ,120.6f) ,-8.325f,Random.Range(20.79f ,30.89f)), Quaternion.identity);
		Instantiate (Resources.Load("policeshoot2"), new Vector3(Random.Range(91.88f ,120.6f) ,-8.325f,Random.Range(20.79f ,30.89f)), Quaternion.identity);
		Instantiate (Resources.Load("policeshoot2"), new Vector3(Random.Range(91.88f ,120.6f) ,-8.325f,Random.Range(20.79f ,30.89f)), Quaternion.identity);
		Instantiate (Resources.Load("policeshoot2"), new Vector3(Random.Range(91.88f ,120.6f) ,-8.325f,Random.Range(20.79f ,30.89f)), Quaternion.identity);
		
		PlayerPrefs.SetInt("tankins",100);
	
	
	}
	}
}
