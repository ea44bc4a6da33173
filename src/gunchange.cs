/*
 * An empty component: its Start and Update do nothing.
 */
using UnityEngine;

public class gunchange : MonoBehaviour {
	
	
	void Start () {
	
	}
	
	
	void Update () {
	
	}
}
