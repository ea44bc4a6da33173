/*
 * A bullet that lowers the fill of the Image on the object named handle, then destroys itself. A
 * player hit takes 0.025 and a tank2 hit takes 0.01, so from full, 40 player hits or 100 tank2
 * hits empty it. An unhit bullet is removed after two seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class enemybull : MonoBehaviour {



	void Update () {

		Destroy (gameObject, 2f);



	}


	void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.tag == "Player") 
		{
			GameObject mujiceowl = GameObject.Find("handle");

			mujiceowl.GetComponent<Image>().fillAmount -= 0.025f;
			Destroy(gameObject);


		}

		else if (col.gameObject.tag == "tank2") 
		{
			GameObject mujiceowl = GameObject.Find("handle");
			
			mujiceowl.GetComponent<Image>().fillAmount -= 0.01f;
			Destroy(gameObject);
			




		}
		
		



	}







}
