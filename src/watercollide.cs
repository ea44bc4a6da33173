/*
 * Empties the handle image's fill and turns off this trigger's BoxCollider the first time either
 * of two cases happens. The player arrives on foot while no listed vehicle is driven by the user,
 * or a "car" arrives while the levelcomplite canvas is off.
 */
using UnityEngine;
using UnityEngine.UI;

public class watercollide : MonoBehaviour {


public Image handle;

	public CityCar1 cc1;
	public CityCar2 cc2;
	public CityCar3 cc3;
	public TANK tk;

	public Canvas levelcomplite;

	void OnTriggerEnter(Collider col) {
		if(col.gameObject.tag=="Player" && handle.fillAmount!=0  && !cc1.IsDriveByUser && !cc2.IsDriveByUser && !cc3.IsDriveByUser && !tk.IsDriveByUser)
		{
		
		handle.fillAmount=0;
		
		gameObject.GetComponent<BoxCollider>().enabled=false;
		}
		if(col.gameObject.tag=="car" && handle.fillAmount!=0 && !levelcomplite.enabled)
				{
		
		
			handle.fillAmount=0;
		
		gameObject.GetComponent<BoxCollider>().enabled=false;
		}

	}
}
