/*
 * Removes its object two seconds after the first frame; Update repeats the timed Destroy request.
 */
using UnityEngine;

public class destroybull : MonoBehaviour {

	
	void Start () {
	
	}
	
	
	void Update () {
		Destroy(gameObject,2f);
	}
}
