/*
 * Points this object each frame at the saved level's objective: the sniper on 9, the tank on 12,
 * and the map on 4 and 8. Other levels leave it unturned.
 */
using UnityEngine;

public class indicate : MonoBehaviour {

	public Transform rpg;
	public Transform gate;
	public Transform tank;
	public Transform sniper;
	public Transform map;
public Transform cctv;
	
	

	void Update () {


		if(PlayerPrefs.GetInt("Level")==9)
		{
			transform.LookAt(sniper);
		}
		else if(PlayerPrefs.GetInt("Level")==10 )
		{
			
			// Once the rpg object is deactivated, the pointer switches to the gate.
			if(!	rpg.transform.gameObject.activeSelf )
			{
				transform.LookAt(gate);
			}
			else
			{
		
			transform.LookAt(rpg);
			}
		}
		else if(PlayerPrefs.GetInt("Level")==12 )
		{
			transform.LookAt(tank);
		}

		else if(PlayerPrefs.GetInt("Level")==4)
		{
			transform.LookAt(map);
		}
		else if(PlayerPrefs.GetInt("Level")==8)
		{
			transform.LookAt(map);
		}
	}
}
