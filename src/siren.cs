/*
 * Siren switch that plays its sound from the start on level 3 and shows the siren button while the
 * player stands in its trigger. sirenoff acts only on level 3, where it stops the sound and sets
 * the shared Board.totalkilled to 100. sirenon plays the sound on any level.
 */
using UnityEngine;
using UnityEngine.UI;

public class siren : MonoBehaviour 
{

	public RawImage sirenbt;
	public AudioSource sirensound;

	private void Start()
	{
		if(PlayerPrefs.GetInt("Level")==3)
		{
			sirensound.Play();
		}
	}

	private void OnTriggerEnter (Collider col)
	{
	
		if(col.gameObject.tag=="Player")
		{
			
				sirenbt.enabled=true;
			}
	}
	
	private void OnTriggerExit (Collider col)
	{
	
		if(col.gameObject.tag=="Player")
		{
			
				sirenbt.enabled=false;
			}
	}

	public void sirenoff()
	{
		if(PlayerPrefs.GetInt("Level")==3)
		{
			sirensound.Stop();
			
			Board.totalkilled = 100;
		}
	}

	public void sirenon()
	{
		sirensound.Play();
	}

}
