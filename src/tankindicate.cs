/*
 * On level 12, points this object at gate while it is active, and otherwise at gate2.
 */
using UnityEngine;

public class tankindicate : MonoBehaviour {

	public	Transform gate;
	public	Transform gate2;

	void Update () {



	if(PlayerPrefs.GetInt("Level")==12 )
		{

			if(gate.transform.gameObject.activeSelf )
			{
		transform.LookAt(gate);
			}
			else
			{
				
				transform.LookAt(gate2);
			}

	}

	}



}
