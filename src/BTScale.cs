/*
 * Each frame sets this element to realwidth by realheight, scaled uniformly by the parent's fit to
 * a 1032×600 reference.
 */
using UnityEngine;

public class BTScale : MonoBehaviour {
	public RectTransform parentsize;
	public float realwidth;
	public float realheight;

	// Update is called once per frame
	void Update () {
		float ScaleW=parentsize.rect.width/1032.0f;
		float ScaleH=parentsize.rect.height/600.0f;
		float TempScale = 0.0f;
		// The smaller ratio wins. A 2064×900 parent gives 2 and 1.5, so 1.5 is used.
		if (ScaleW<ScaleH) {
			TempScale = ScaleW;
		} else {
			TempScale = ScaleH;
		}
		gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(realwidth*TempScale,realheight*TempScale);
	}
}
