using UnityEngine;

public class BGScale : MonoBehaviour {
	public RectTransform parentsize;
	// Update is called once per frame
	void Update () {
		// Copies the parent's size every frame, so the background follows resizes.
		gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(parentsize.rect.width,parentsize.rect.height);
	}

}
