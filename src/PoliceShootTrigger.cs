/*
 * Controls a police character, z, while the Player is inside this trigger zone: it switches off
 * wandering, chases and faces the player, and punches when close, as long as the Scrollbar on go
 * still has size left. check gates chasing and punch allows only one punch cycle at a time, and
 * OnTriggerExit returns z to walking. In level 2, anything entering the zone also starts the siren
 * if it is not already playing.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class PoliceShootTrigger : MonoBehaviour
{
    string policechar;
    bool check = false;
    private Vector3 temppolice;
   bool punch = false;
    int FireTime;

   public string[] kickanimations;
   public string[] punchKicks;
    public GameObject z,go;
  public Collider[] colpunch;

    // Start is called before the first frame update
    void Start()
    {
     // colpunch needs at least three entries; they stay off so the hands only hit during a punch.
     colpunch[0].enabled=false;
      colpunch[1].enabled=false;
      colpunch[2].enabled=false;
    }

    
       public void OnTriggerEnter(Collider col)
    {
        if (PlayerPrefs.GetInt("Level") == 2) 
    {
            GameObject siren=GameObject.Find("siren");
         if(!siren.GetComponent<siren>().sirensound.isPlaying)
                {
                    siren.GetComponent<siren>().sirenon();
                }
    }
      if (col.gameObject.tag== "Player")
            {
                check = true;
            }

        
    }

      
    public void OnTriggerStay(Collider col)
     {
          if (col.gameObject.tag== "Player")

            {
            temppolice =col.transform.position;

            Wander_Girl script = z.GetComponent<Wander_Girl>();

             CharacterController con = z.GetComponent<CharacterController>();
                        script.enabled = false;
            if(go.GetComponent<Scrollbar>().size>0) 
            {
                z.GetComponent<Animation>().CrossFade("run");
            }

            if (check && go.GetComponent<Scrollbar>().size > 0)
            {
         Vector3 v4 = temppolice;
         Vector3 dire = v4 - z.transform.position;               
         // Moves z at 0.4 units per second toward the player's position from this frame.
         con.Move(dire.normalized * 0.4f * Time.deltaTime); 
         z.transform.LookAt(v4);
            }
        float dist = Vector3.Distance(col.transform.position, z.transform.position);

                                        // Within 0.6 units a punch starts and check is cleared so
                                        // z stops moving; once the player is farther than 0.6,
                                        // check is set again and chasing resumes.
                                        if (dist < 0.6f && !punch && go.GetComponent<Scrollbar>().size>0)
                                        {
                                     check = false;
                                     StartCoroutine("waitpunch");
                                    }

                                   else if(dist>0.6f)
                                    { check = true; }
            }
     }
    IEnumerator waitpunch()
    {
    punch=true;
                // Random.Range with int arguments excludes the upper bound, so only the first two
                // punchKicks entries are ever picked.
                string random = punchKicks[Random.Range(0, 2)];
                z.GetComponent<Animation>().CrossFade(""+random);
    yield return new WaitForSeconds(1f);
      // The hand colliders turn on 1 second into the animation and stay on for 2 seconds, after
      // which punch is cleared and another punch may start.
      colpunch[0].enabled=true;
      colpunch[1].enabled=true;
      colpunch[2].enabled=true;
    yield return new WaitForSeconds(2f);
     colpunch[0].enabled=false;
      colpunch[1].enabled=false;
      colpunch[2].enabled=false;
     punch=false;
    }
    IEnumerator DelayPunch()
    {

                // Plays a random punch every 2 seconds until the coroutine is stopped.
                while (true)
                {
                string random = punchKicks[Random.Range(0, 2)];
                z.GetComponent<Animation>().CrossFade(""+random);
      yield return new WaitForSeconds(2f);
                }

    }
      public void OnTriggerExit(Collider col)
    {
        if (col.gameObject.tag== "Player" && go.GetComponent<Scrollbar>().size>0)
         {
                Wander_Girl script = z.GetComponent<Wander_Girl>();

                script.enabled = true;
                script.speed =0.2f;
                z.GetComponent<Animation>().Stop("run");
                 z.GetComponent<Animation>().CrossFade("walk");
       }
    }
}
