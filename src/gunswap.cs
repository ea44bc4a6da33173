/*
 * Cycles through five guns, storing the current one as 1 to 5 in the swapgun preference and
 * showing icon Gun[n-1] and object realgun[n-1]. next steps up and wraps from 5 to 1; previous
 * steps down and wraps from 1 to 5. A stored value outside 1..5 makes both do nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class gunswap : MonoBehaviour {
	
/// <summary>
/// Both arrays need at least five entries, indexed 0 to 4.
/// </summary>
public RawImage[] Gun;
	
	public GameObject[] realgun;
	
	// Use this for initialization
	void Start () {
		
		// Start writes 1 without changing any image or object, so the scene must begin with entry
		// 0 shown for the two to agree.
		PlayerPrefs.SetInt ("swapgun", 1);
		
	}






	public void next ()
	{

		// The else-if chain moves exactly one step per call. Example: from 3, next hides Gun[2]
		// and realgun[2], shows index 3 and stores 4.
		if ( PlayerPrefs.GetInt("swapgun") == 1){
			
			
			Gun[0].enabled = false;
			Gun[1].enabled = true;



			realgun[0].SetActive (false);
			realgun[1].SetActive(true);

			PlayerPrefs.SetInt ("swapgun", 2);
			
			
		}

	

		else if ( PlayerPrefs.GetInt("swapgun") == 2)
		{
			
			
			Gun[2].enabled = true;


			PlayerPrefs.SetInt ("swapgun", 3);
			Gun[1].enabled = false;

			realgun[1].SetActive (false);
			realgun[2].SetActive(true);
			
			
		}


		else if ( PlayerPrefs.GetInt("swapgun") == 3){
			
			
			Gun[2].enabled = false;
			Gun[3].enabled = true;

			realgun[2].SetActive (false);
			realgun[3].SetActive(true);

			PlayerPrefs.SetInt ("swapgun", 4);
			
			
		}


		
		else if ( PlayerPrefs.GetInt("swapgun") == 4){
			
			Gun[3].enabled = false;
			
			Gun[4].enabled = true;


			realgun[3].SetActive (false);
			realgun[4].SetActive(true);

			PlayerPrefs.SetInt ("swapgun", 5);
			
			
		}
		
		
		else if ( PlayerPrefs.GetInt("swapgun") == 5){
			
			
			Gun[4].enabled = false;
			Gun[0].enabled = true;

			realgun[4].SetActive (false);
			realgun[0].SetActive(true);

			PlayerPrefs.SetInt ("swapgun", 1);
			
			
		}
		
		
	}






	public void previous ()
	{
		
		
		// Going back from 1 lands on the fifth gun, index 4.
		if ( PlayerPrefs.GetInt("swapgun") == 1){
			
			Gun[0].enabled = false;
			
			
			Gun[4].enabled = true;


			realgun[0].SetActive (false);
			realgun[4].SetActive(true);

			PlayerPrefs.SetInt ("swapgun", 5);
			
			
		}
		
		
		
		else if ( PlayerPrefs.GetInt("swapgun") == 2)
		{
			
			Gun[1].enabled = false;
			
			
			Gun[0].enabled = true;
			

			realgun[1].SetActive (false);
			realgun[0].SetActive(true);

			PlayerPrefs.SetInt ("swapgun", 1);
			
			
		}
		
		
		else if ( PlayerPrefs.GetInt("swapgun") == 3){
			
			Gun[2].enabled = false;
			
			
			Gun[1].enabled = true;

			realgun[2].SetActive (false);
			realgun[1].SetActive(true);


			PlayerPrefs.SetInt ("swapgun", 2);
			
			
		}
		
		
		else if ( PlayerPrefs.GetInt("swapgun") == 4){
			
			Gun[3].enabled = false;
			
			Gun[2].enabled = true;

			realgun[3].SetActive (false);
			realgun[2].SetActive(true);

			PlayerPrefs.SetInt ("swapgun", 3);
			
			
		}
		
		

		else if ( PlayerPrefs.GetInt("swapgun") == 5){
			
			
			Gun[4].enabled = false;
			Gun[3].enabled = true;


			realgun[4].SetActive (false);
			realgun[3].SetActive(true);


			PlayerPrefs.SetInt ("swapgun", 4);
			
			
		}
		
		
	}
	
	
	
	
	
}
