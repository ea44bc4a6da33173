/*
 * Shows the locktxt label while an object tagged "Player" is inside this trigger, and hides it
 * once it leaves.
 */
using UnityEngine;
using UnityEngine.UI;

public class diplaylocked : MonoBehaviour {


public Text locktxt;

	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag=="Player")
		{
				
		
					locktxt.enabled=true;	
			
						
		}
	}
		
		
	
	void OnTriggerExit(Collider col)
	{
		if(col.gameObject.tag=="Player")
		{
			
				
				locktxt.enabled=false;	
			
		}
	}





}
