/*
 * Damages the player when this hand collider touches it, playing a hit reaction and shrinking the
 * handle image's fill.
 */
using UnityEngine;
using UnityEngine.UI;

public class policehandfight : MonoBehaviour
{
    GameObject tempplayer;
    
    public void OnTriggerEnter(Collider col)
    {
        GameObject l=GameObject.Find("handle");
        if (col.gameObject.tag== "Player")
        {
          tempplayer=col.gameObject;
          col.GetComponent<Animation>().Play("hitreaction");
          l.GetComponent<Image>().fillAmount-=(0.025f);
        }
    }
    
}
