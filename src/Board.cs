/*
 * Runs a level-based mission flow on the player object, keyed by the integer stored under the
 * "Level" preference. Start reads that key once into i and sets up the level: the player's spawn
 * point, mesh and camera draw distance, and the mission panel. The letsgo button handler then
 * hides the panel, shows the controls and spawns that level's enemies or props from Resources.
 * Each frame, Update first checks for death, when the handle image's fill reaches zero, and then
 * re-reads the key to run one LevelN check against the shared static kill counter. A passed check
 * shows an interstitial ad and the completion canvas, stores a star for the current index and
 * writes the next index back to the key; reply reloads the scene, and the other handlers open and
 * close panels.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


/// <summary>
/// Holds scene references assigned in the inspector. The arrays are indexed by level number, so
/// bgimg needs entries 0 to 14, mainplayer 0 to 2, textlvl 0 to 4 and cars 0 to 3, or the lines
/// that index them throw IndexOutOfRangeException.
/// </summary>
public class Board : MonoBehaviour
{
    public GameObject policecar;
    /// <summary>
    /// Read only at level index 0, where getting within 2 units of any of the first four completes
    /// the level.
    /// </summary>
    public Transform[] cars;
    public Canvas LevelComplited;
    public SkinnedMeshRenderer smplayer;
    /// <summary>
    /// Meshes that Start swaps onto smplayer: entry 0 for index 0, entry 1 for indices 1 and 2, and
    /// entry 2 for every later index.
    /// </summary>
    public Mesh[] mainplayer;
    public Camera maincam;
    public GameObject arrow;
    /// <summary>
    /// Level index cached by Start, which letsgo and misionclick switch on. Update and the
    /// completion checks read the preference again instead, so after a win they already see the
    /// next index.
    /// </summary>
    int i;
    public Text directiontxt;
    public Canvas Maincanvas;
    public Canvas misioncanvas;
    public RawImage missionbg;
    public Texture[] bgimg;
    public Text kiltxt, kiltxtdummy;
    public GameObject joystickimg;
    /// <summary>
    /// Static and public, so it can be changed from outside this class and keeps its value across a
    /// scene load. Start and every completion reset it to 0. Depending on the level it is tested as
    /// a count (at least 1, 3, 6, 7 or 14) or for an exact value (50 or 100).
    /// </summary>
    public static int totalkilled = 0;
    public GameObject mapcam;
    /// <summary>
    /// Its fillAmount is the death trigger polled in Update; dethanimcam sets it back to 1.
    /// </summary>
    public Image handle;
    public Canvas levelfailed;
    public GameObject mapimg;
    public Canvas missiondumy;
    public RawImage missiondummybg;
    public Animation lvlcomani;
    public GameObject maingate, snipergun, rpgpick, cctvobj;
    public RawImage target;
    public GameObject rpg, helicopter, port;
    public Text timertxt;
    private float minutes, miliseconds,seconds=10;
    bool timebool; public GameObject friend,Tankobj,wall,indicatearrow;
    public Canvas rateus,rateus2;
    public GameObject frienplane,tankplane,cctvlayer;
    /// <summary>
    /// Captions that letsgo shows one at a time for indices 0 to 4; txtwait hides all of them
    /// together.
    /// </summary>
    public RawImage[] textlvl;
    public Text rdtxt;

    // Use this for initialization
    void Start()
    {
        // Clears the one-time flag that Update sets to 100 after the red alert at index 1, so the
        // alert can show again on each load.
        PlayerPrefs.SetInt("lvltxt",0);
        // Listener volume is global, and the death path and every completion set it to 0, so it is
        // restored here on load.
        AudioListener.volume = 1;
        // The ad component is found by the object name "ads". If no such object exists, Find
        // returns null and the next line throws NullReferenceException. The same lookup is
        // repeated in Update and showvideo.
        GameObject add = GameObject.Find("ads");
        GoogleMobileAdsDemoScript ins = add.GetComponent<GoogleMobileAdsDemoScript>();
        ins.HideBannerAds();ins.showB_bottom();
        // The gameplay canvas and joystick stay hidden until letsgo dismisses the mission panel.
        Maincanvas.enabled = false;
        joystickimg.SetActive(false);
        misioncanvas.enabled = true;
        i = PlayerPrefs.GetInt("Level");
        // Reset here because the static counter keeps its value from the previous scene.
        totalkilled = 0;
        // Each case picks the mission background for its index, moves the player to its spawn
        // point and sets the camera's far clip plane to 10, 15 or 50 units, which limits draw
        // distance. An index outside 0 to 14 matches no case and leaves the scene layout as it is.
        switch (i)
        {
            
            // Index 0 keeps the scene's own spawn point and is the only case that uses mesh 0 and
            // shows the kill text.
            case 0:
                smplayer.sharedMesh = mainplayer[0];
                missionbg.texture = bgimg[0];
                kiltxt.enabled = true;

                break;
            case 1:
                missionbg.texture = bgimg[1];
                transform.position = new Vector3(74.406f, -5.852f, 8.5537f);
                // Only index 1 also turns the player to 90 degrees of yaw.
                transform.rotation = Quaternion.Euler(0, 90, 0);
                maincam.farClipPlane = 10;
                smplayer.sharedMesh = mainplayer[1];
                break;

            case 2:
                missionbg.texture = bgimg[2];
                transform.position = new Vector3(78.401f, -6.118f, 14.137f);
                maincam.farClipPlane = 15;
                smplayer.sharedMesh = mainplayer[1];
                break;
            case 3:
                missionbg.texture = bgimg[3];
                transform.position = new Vector3(78.401f, -6.118f, 14.137f);
                maincam.farClipPlane = 15;
                smplayer.sharedMesh = mainplayer[2];
                break;
            case 4:
                missionbg.texture = bgimg[4];
                transform.position = new Vector3(80.022f, -7.853f, 22.17f);
                maincam.farClipPlane = 50;
                smplayer.sharedMesh = mainplayer[2];
                break;
            case 5:
                missionbg.texture = bgimg[5];
                transform.position = new Vector3(74.41246f, -6.101863f, 15.42739f);
                maincam.farClipPlane = 50;
                smplayer.sharedMesh = mainplayer[2];
                arrow.SetActive(true);
                break;
            case 6:
                missionbg.texture = bgimg[6];
                transform.position = new Vector3(141.436f, -7.574f, 18.941f);
                maincam.farClipPlane = 50;
                smplayer.sharedMesh = mainplayer[2];
                break;
            case 7:
                missionbg.texture = bgimg[7];
                // Index 7 spawns its seven police here in Start, before the mission panel is
                // dismissed; letsgo has no case 7.
                level8insta();
                transform.position = new Vector3(141.436f, -7.574f, 18.941f);
                // From index 7 on, the friend is placed 2 units along x from the player's spawn
                // point, for example 141.436 and 143.436.
                friend.transform.position = new Vector3(143.436f, -8.310673f, 18.941f);
                maincam.farClipPlane = 50;
                smplayer.sharedMesh = mainplayer[2];
                break;
            case 8:
                missionbg.texture = bgimg[8];
                transform.position = new Vector3(116.0828f, -8.330673f, 25.60638f);
                friend.transform.position = new Vector3(118.0828f, -8.330673f, 25.60638f);
                maincam.farClipPlane = 50;
                smplayer.sharedMesh = mainplayer[2];
                break;
            case 9:
                missionbg.texture = bgimg[9];
                transform.position = new Vector3(93.2633f, -8.330673f, -2.048772f);
                friend.transform.position = new Vector3(95.2633f, -8.330673f, -2.048772f);
                maincam.farClipPlane = 50;
                smplayer.sharedMesh = mainplayer[2];
                break;
                case 10:
                missionbg.texture = bgimg[10];
                transform.position = new Vector3(93.2633f, -8.330673f, -2.048772f);
                friend.transform.position = new Vector3(95.2633f, -8.330673f, -2.048772f);
                maincam.farClipPlane = 50;
                smplayer.sharedMesh = mainplayer[2];
                break;
                case 11:
                missionbg.texture = bgimg[11];
                transform.position = new Vector3(85.20621f, -8.330673f, 0.8433293f);
                friend.transform.position = new Vector3(87.20621f, -8.330673f, 0.8433293f);
                maincam.farClipPlane = 50;
                smplayer.sharedMesh = mainplayer[2];
                break;
                case 12:
                missionbg.texture = bgimg[12];
                transform.position = new Vector3(90.56f, -8.330673f, 1.113195f);
                friend.transform.position = new Vector3(92.56f, -8.330673f, 1.113195f);
                maincam.farClipPlane = 50;
                smplayer.sharedMesh = mainplayer[2];
                break;
                
                case 13:
                missionbg.texture = bgimg[13];
                transform.position = new Vector3(73.49f, -8.330673f, 1.113195f);
                friend.transform.position = new Vector3(75.49f, -8.330673f, 1.113195f);
                maincam.farClipPlane = 50;
                smplayer.sharedMesh = mainplayer[2];
                break;
                case 14:
                // Index 14 hides the wall and tank objects; letsgo later activates port for it.
                wall.SetActive(false);
                Tankobj.SetActive(false);
                missionbg.texture = bgimg[14];
                transform.position = new Vector3(73.49f, -8.330673f, 1.113195f);
                friend.transform.position = new Vector3(75.49f, -8.330673f, 1.113195f);
                maincam.farClipPlane = 50;
                smplayer.sharedMesh = mainplayer[2];
                break;
        } 
    }

    /// <summary>
    /// Hides all five level captions after 3 seconds, whichever one letsgo showed. StopCoroutine by
    /// name stops every running txtwait on this behaviour, including this one.
    /// </summary>
    System.Collections.IEnumerator txtwait()
    {
        yield return new WaitForSeconds(3f);
        textlvl[0].enabled=false;
        textlvl[1].enabled=false;
        textlvl[2].enabled=false;
        textlvl[3].enabled=false;
        textlvl[4].enabled=false;
        StopCoroutine("txtwait");
    }
    /// <summary>
    /// Button handler that starts play. It sets timebool, swaps the mission panel for the gameplay
    /// canvas and joystick, and then turns on or spawns what the cached index needs. Only indices 0
    /// to 4 show a caption, and txtwait hides it again after 3 s.
    /// </summary>
    public void letsgo()
    {
        timebool = true;
        misioncanvas.enabled = false;
        Maincanvas.enabled = true;
        joystickimg.SetActive(true);
        switch (i)
        {
            case 0:
                textlvl[0].enabled=true;
                StartCoroutine("txtwait");
                break;
            case 1:
                 textlvl[1].enabled=true;
                StartCoroutine("txtwait");
                level2insta();
                break;
            case 2:
                 textlvl[2].enabled=true;
                StartCoroutine("txtwait");
                level3insta();
                break;
            case 3:
                 textlvl[3].enabled=true;
                StartCoroutine("txtwait");
                level4insta();
                break;
            case 4:
                 textlvl[4].enabled=true;
                StartCoroutine("txtwait");
                level5insta();
                // Index 4 adds the indicator arrow and the map image to its caption and its five
                // police.
                indicatearrow.SetActive(true);
                mapimg.SetActive(true);
                break;
            // From index 5 on, the switch only activates objects and calls spawners; indices 5, 8
            // and 12 also enable the map camera.
            case 5: mapcam.SetActive(true);
                frienplane.SetActive(true);
                level6insta();
                break;
            case 6:
                level7insta();
                break;
            case 8:mapcam.SetActive(true);
                indicatearrow.SetActive(true);
                cctvlayer.SetActive(true);
                cctvobj.SetActive(true);
                break;
            case 9:
                    level10insta();
                    indicatearrow.SetActive(true);
                snipergun.SetActive(true);
                break;
            case 10:
                indicatearrow.SetActive(true);
                maingate.SetActive(true); rpgpick.SetActive(true);
                break;
            case 11:
                level12insta();
                break;
            case 12: mapcam.SetActive(true);
                tankplane.SetActive(true);
                indicatearrow.SetActive(true);
                break;
            case 13:
                level14insta();
                helicopter.SetActive(true);
                // Index 13 spawns fourteen shooters and five cars at random spots, shows the
                // helicopter, target image and RPG, and writes 5 to the swapgun key.
                target.enabled = true;
                PlayerPrefs.SetInt("swapgun",5);
                rpg.SetActive(true);break;
            // The port object is the only thing letsgo turns on for index 14.
            case 14: port.SetActive(true);break;
           
        }
    }


  
/// <summary>
/// Hides the red alert text after 3 seconds. Update starts it at most once per load, guarded by the
/// lvltxt flag.
/// </summary>
System.Collections.IEnumerator redtxtalert()
    {
        yield return new WaitForSeconds(3f);
        rdtxt.enabled=false;
        StopCoroutine("redtxtalert");
    }                        // Update is called once per frame
    /// <summary>
    /// Runs the death check first and then the completion check for the stored level, on every
    /// frame.
    /// </summary>
    void Update()
    {
        // fillAmount stays at or below 0 until dethanimcam sets it back to 1 about 3.8 s later.
        // The block disables the capsule collider, so it runs on the first of those frames only.
        if (handle.fillAmount <= 0 && GetComponent<CapsuleCollider>().enabled)
        {
            Maincanvas.enabled = false;
            joystickimg.SetActive(false);
            GameObject add = GameObject.Find("ads");
            GoogleMobileAdsDemoScript ins = add.GetComponent<GoogleMobileAdsDemoScript>();
            ins.showI();
            AudioListener.volume = 0;
           // FindGameObjectsWithTag returns only active objects, so every active police and
           // prisoner is removed before the death animation starts.
           GameObject[] cops = GameObject.FindGameObjectsWithTag("police");
            foreach (GameObject cop in cops)
            {
                Destroy(cop);
            }
            GameObject[] prs = GameObject.FindGameObjectsWithTag("prisoner");
            foreach (GameObject pr in prs)
            {
                Destroy(pr);
            }
            GetComponent<CapsuleCollider>().enabled = false;
            // Character, input and motor components are switched off, so the player stops moving
            // while death2 plays.
            GetComponent<CharacterController>().enabled = false;
            GetComponent<Fpsinputcsharp>().enabled = false;
            GetComponent<CharacterMotorC>().enabled = false;
            GetComponent<Controller3DExample>().enabled = false;
            GetComponent<Animation>().Play("death2");
            // dethanimcam moves the camera and, 3.8 s later, shows the failed canvas.
            StartCoroutine("dethanimcam");

        }
        // The key is read again each frame instead of using i. Once a completion writes the next
        // index, the following frames run the next level's check against a counter that was just
        // reset to 0.
        int I = PlayerPrefs.GetInt("Level");
        switch (I)
        {
            case 0:
                Level1();
                break;
            case 1:
              // Shows the red alert the first time the counter equals 1 at index 1; setting lvltxt
              // to 100 blocks it for the rest of the load. Level2 still runs on the same frame.
              if(PlayerPrefs.GetInt("lvltxt")==0 && totalkilled==1){
              rdtxt.enabled=true;
                StartCoroutine("redtxtalert");
                PlayerPrefs.SetInt("lvltxt",100);}
                Level2();
                break;
            case 2:
                Level3();
                break;
            case 3:
                Level4();
                break;
            case 4:
                Level5();
                break;
            case 5:
                Level6();
                break;
            case 6:
                Level7();
                break;
            case 7:
                Level8();
                break;
            case 8:
                Level9();
                break;
            case 9:
                Level10();
                break;
             case 10:
                Level11();
                break;
                case 11:
                Level12();
                break;
                case 12:
                Level13();
                break;
                case 13:
                Level14();
                break;
                case 14:
                Level15();
                break;

        }
    }
    /// <summary>
    /// Level index 0 needs two things: at least three kills, which activates the police car, and
    /// then the player within 2 units of any of the four cars. Example: with totalkilled at 3 and
    /// cars[2] 1.5 units away, the level completes; at 2.5 units from all four, only the police car
    /// stays active.
    /// </summary>
    public void Level1()
    {
        // All four distances are computed every frame, even before the kill count is reached.
        float dist = Vector3.Distance(cars[0].position, transform.position);
        float dist2 = Vector3.Distance(cars[1].position, transform.position);
        float dist3 = Vector3.Distance(cars[2].position, transform.position);
        float dist4 = Vector3.Distance(cars[3].position, transform.position);
        if (totalkilled >= 3)
        {
            policecar.SetActive(true);
            if (dist <= 2 || dist2 <= 2 || dist3 <= 2 || dist4 <= 2)
            {
                showvideo();
                AudioListener.volume = 0;
                // Unlike the other completions, this one also disables the collider and the
                // movement components.
                GetComponent<CapsuleCollider>().enabled = false;
                GetComponent<CharacterController>().enabled = false;
                GetComponent<Fpsinputcsharp>().enabled = false;
                GetComponent<CharacterMotorC>().enabled = false;
                GetComponent<Controller3DExample>().enabled = false;
                GetComponent<Controller3DExample>().movementSpeed = 0;
                GetComponent<Animation>().Stop();
                lvlcomani.Play("levelcomplited");
                LevelComplited.enabled = true;
                joystickimg.SetActive(false);
                Maincanvas.enabled = false;
                totalkilled = 0;
                // The star key uses the index read before it is advanced, so completing index 0
                // writes Level_0_Star = 1 and then sets Level to 1.
                string LevelName = "Level_" + PlayerPrefs.GetInt("Level") + "_Star";
                PlayerPrefs.SetInt(LevelName, 1);
                PlayerPrefs.SetInt("Level", 1);
            }
        }
    }
    /// <summary>
    /// Completes index 1 at three or more kills. The steps match Level1's, except that the
    /// components stay enabled and only movementSpeed is zeroed.
    /// </summary>
    public void Level2()
    {
        if (totalkilled >= 3)
        {
            showvideo();
            lvlcomani.Play("levelcomplited");
            AudioListener.volume = 0;
            LevelComplited.enabled = true;
            GetComponent<Controller3DExample>().movementSpeed = 0;
            GetComponent<Animation>().Stop();
            Maincanvas.enabled = false;
            joystickimg.SetActive(false);
            totalkilled = 0;
            string LevelName = "Level_" + PlayerPrefs.GetInt("Level") + "_Star";
            PlayerPrefs.SetInt(LevelName, 1);
            PlayerPrefs.SetInt("Level", 2);
        }
    }
    /// <summary>
    /// Completes index 2 only when the counter equals exactly 100; values of 99 or 101 both leave
    /// it waiting.
    /// </summary>
    public void Level3()
    {
        if (totalkilled == 100)
        {
            showvideo();
            lvlcomani.Play("levelcomplited");
            AudioListener.volume = 0;
            LevelComplited.enabled = true;
            GetComponent<Controller3DExample>().movementSpeed = 0;
            GetComponent<Animation>().Stop();
            Maincanvas.enabled = false;
            joystickimg.SetActive(false);
            totalkilled = 0;
            string LevelName = "Level_" + PlayerPrefs.GetInt("Level") + "_Star";
            PlayerPrefs.SetInt(LevelName, 1);
            PlayerPrefs.SetInt("Level", 3);
        }
    }
    /// <summary>
    /// Uses the same exact-100 test as Level3, but the completion runs after a 2 second delay in
    /// lvl4delay.
    /// </summary>
    public void Level4()
    {
        if (totalkilled == 100)
        {
            // totalkilled stays at 100 for the whole 2 s wait, so a new lvl4delay is started on
            // every frame of it. The first to finish stops the rest, so the star is written once.
            StartCoroutine("lvl4delay");
        }
    }
    /// <summary>
    /// Resetting totalkilled to 0 here ends the per-frame restarts in Level4. Writing 4 to Level
    /// moves Update on to Level5 from the next frame.
    /// </summary>
    System.Collections.IEnumerator lvl4delay()
    {
        yield return new WaitForSeconds(2f);
        showvideo();
        lvlcomani.Play("levelcomplited");
        AudioListener.volume = 0;
        LevelComplited.enabled = true;
        Maincanvas.enabled = false;
        GetComponent<Controller3DExample>().movementSpeed = 0;
        GetComponent<Animation>().Stop();
        joystickimg.SetActive(false);
        totalkilled = 0;
        string LevelName = "Level_" + PlayerPrefs.GetInt("Level") + "_Star";
        PlayerPrefs.SetInt(LevelName, 1);
        PlayerPrefs.SetInt("Level", 4);
        StopCoroutine("lvl4delay");
    }
    /// <summary>
    /// Index 4 completes on exactly 50 and also opens the rate-us canvas, which rateusback closes.
    /// </summary>
    public void Level5()
    {
        if (totalkilled == 50)
        {
            showvideo();
            lvlcomani.Play("levelcomplited");
            AudioListener.volume = 0;
            LevelComplited.enabled = true;
            rateus.enabled = true;
            Maincanvas.enabled = false;
            GetComponent<Controller3DExample>().movementSpeed = 0;
            GetComponent<Animation>().Stop();
            joystickimg.SetActive(false);
            totalkilled = 0;
            string LevelName = "Level_" + PlayerPrefs.GetInt("Level") + "_Star";
            PlayerPrefs.SetInt(LevelName, 1);
            PlayerPrefs.SetInt("Level", 5);
        }
    }
    /// <summary>
    /// Index 5 completes on exactly 100 and also hides the arrow that Start turned on for this
    /// index.
    /// </summary>
    public void Level6()
    {
        if (totalkilled == 100)
        {
            showvideo();
            lvlcomani.Play("levelcomplited");
            AudioListener.volume = 0;
            LevelComplited.enabled = true;
            Maincanvas.enabled = false;
            GetComponent<Controller3DExample>().movementSpeed = 0;
            GetComponent<Animation>().Stop();
            joystickimg.SetActive(false);
            arrow.SetActive(false);
            totalkilled = 0;
            string LevelName = "Level_" + PlayerPrefs.GetInt("Level") + "_Star";
            PlayerPrefs.SetInt(LevelName, 1);
            PlayerPrefs.SetInt("Level", 6);
        }
    }
    /// <summary>
    /// Index 6 completes on the first kill; letsgo calls level7insta, which spawns a single
    /// prisoner3 for it.
    /// </summary>
    public void Level7()
    {
        if (totalkilled >= 1)
        {
            showvideo();
            lvlcomani.Play("levelcomplited");
            AudioListener.volume = 0;
            LevelComplited.enabled = true;
            Maincanvas.enabled = false;
            GetComponent<Controller3DExample>().movementSpeed = 0;
            GetComponent<Animation>().Stop();
            joystickimg.SetActive(false);
            totalkilled = 0;
            string LevelName = "Level_" + PlayerPrefs.GetInt("Level") + "_Star";
            PlayerPrefs.SetInt(LevelName, 1);
            PlayerPrefs.SetInt("Level", 7);
        }
    }
    /// <summary>
    /// Index 7 needs seven kills, the number of police that level8insta spawns in Start.
    /// </summary>
    public void Level8()
    {
        if (totalkilled >= 7)
        {
            showvideo();
            lvlcomani.Play("levelcomplited");
            AudioListener.volume = 0;
            LevelComplited.enabled = true;
            Maincanvas.enabled = false;
            GetComponent<Controller3DExample>().movementSpeed = 0;
            GetComponent<Animation>().Stop();
            joystickimg.SetActive(false);
            totalkilled = 0;
            string LevelName = "Level_" + PlayerPrefs.GetInt("Level") + "_Star";
            PlayerPrefs.SetInt(LevelName, 1);
            PlayerPrefs.SetInt("Level", 8);
        }
    }
    /// <summary>
    /// Index 8 completes on exactly 100.
    /// </summary>
    public void Level9()
    {
        if (totalkilled == 100)
        {
            showvideo();
            lvlcomani.Play("levelcomplited");
            AudioListener.volume = 0;
            LevelComplited.enabled = true;
            Maincanvas.enabled = false;
            GetComponent<Controller3DExample>().movementSpeed = 0;
            GetComponent<Animation>().Stop();
            joystickimg.SetActive(false);
            totalkilled = 0;
            string LevelName = "Level_" + PlayerPrefs.GetInt("Level") + "_Star";
            PlayerPrefs.SetInt(LevelName, 1);
            PlayerPrefs.SetInt("Level", 9);
        }
    }
    /// <summary>
    /// Index 9 needs six kills, matching the six policeshoot spawns of level10insta, and also opens
    /// rateus.
    /// </summary>
    public void Level10()
    {
        if (totalkilled >= 6)
        {
            showvideo();
            lvlcomani.Play("levelcomplited");
            AudioListener.volume = 0;
            LevelComplited.enabled = true;
            rateus.enabled=true;
            Maincanvas.enabled = false;
            GetComponent<Controller3DExample>().movementSpeed = 0;
            GetComponent<Animation>().Stop();
            joystickimg.SetActive(false);
            totalkilled = 0;
            string LevelName = "Level_" + PlayerPrefs.GetInt("Level") + "_Star";
            PlayerPrefs.SetInt(LevelName, 1);
            PlayerPrefs.SetInt("Level", 10);
        }
    }
    /// <summary>
    /// Index 10 completes on exactly 50. letsgo spawns nothing for it and only activates the gate
    /// and the RPG pickup.
    /// </summary>
    public void Level11()
    {
        if (totalkilled == 50)
        {
            showvideo();
            lvlcomani.Play("levelcomplited");
            AudioListener.volume = 0;
            LevelComplited.enabled = true;
            Maincanvas.enabled = false;
            GetComponent<Controller3DExample>().movementSpeed = 0;
            GetComponent<Animation>().Stop();
            joystickimg.SetActive(false);
            totalkilled = 0;
            string LevelName = "Level_" + PlayerPrefs.GetInt("Level") + "_Star";
            PlayerPrefs.SetInt(LevelName, 1);
            PlayerPrefs.SetInt("Level", 11);
        }
    }
    /// <summary>
    /// Index 11 needs six kills, matching the six police from level12insta.
    /// </summary>
    public void Level12()
    {
        if (totalkilled >= 6)
        {
            showvideo();
            lvlcomani.Play("levelcomplited");
            AudioListener.volume = 0;
            LevelComplited.enabled = true;
            Maincanvas.enabled = false;
            GetComponent<Controller3DExample>().movementSpeed = 0;
            GetComponent<Animation>().Stop();
            joystickimg.SetActive(false);
            totalkilled = 0;
            string LevelName = "Level_" + PlayerPrefs.GetInt("Level") + "_Star";
            PlayerPrefs.SetInt(LevelName, 1);
            PlayerPrefs.SetInt("Level", 12);
        }
    }
    /// <summary>
    /// Index 12 completes on exactly 100.
    /// </summary>
    public void Level13()
    {
        if (totalkilled == 100)
        {
            showvideo();
            lvlcomani.Play("levelcomplited");
            AudioListener.volume = 0;
            LevelComplited.enabled = true;
            Maincanvas.enabled = false;
            GetComponent<Controller3DExample>().movementSpeed = 0;
            GetComponent<Animation>().Stop();
            joystickimg.SetActive(false);
            totalkilled = 0;
            string LevelName = "Level_" + PlayerPrefs.GetInt("Level") + "_Star";
            PlayerPrefs.SetInt(LevelName, 1);
            PlayerPrefs.SetInt("Level", 13);
        }
    }
    /// <summary>
    /// Index 13 needs fourteen kills, the number of policeshoot3 that level14insta spawns.
    /// </summary>
    public void Level14()
    {
        if (totalkilled >=14)
        {
            showvideo();
            lvlcomani.Play("levelcomplited");
            AudioListener.volume = 0;
            LevelComplited.enabled = true;
            Maincanvas.enabled = false;
            GetComponent<Controller3DExample>().movementSpeed = 0;
            GetComponent<Animation>().Stop();
            joystickimg.SetActive(false);
            totalkilled = 0;
            string LevelName = "Level_" + PlayerPrefs.GetInt("Level") + "_Star";
            PlayerPrefs.SetInt(LevelName, 1);
            PlayerPrefs.SetInt("Level", 14);
        }
    }
    /// <summary>
    /// Index 14 is the last level. It opens rateus2 and writes 0 to Level, so the next load starts
    /// again at index 0; its star key is Level_14_Star.
    /// </summary>
    public void Level15()
    {
        if (totalkilled == 100)
        {
            showvideo();
            lvlcomani.Play("levelcomplited");
            AudioListener.volume = 0;
            LevelComplited.enabled = true;
            rateus2.enabled=true;
            Maincanvas.enabled = false;
            GetComponent<Controller3DExample>().movementSpeed = 0;
            GetComponent<Animation>().Stop();
            joystickimg.SetActive(false);
            totalkilled = 0;
            string LevelName = "Level_" + PlayerPrefs.GetInt("Level") + "_Star";
            PlayerPrefs.SetInt(LevelName, 1);
            PlayerPrefs.SetInt("Level", 0);
        }
    }
    /// <summary>
    /// The insta methods load a prefab by name from a Resources folder and instantiate it at fixed
    /// world positions with no rotation. Resources.Load returns null for an unknown name, and
    /// Instantiate then throws.
    /// </summary>
    public void level2insta()
    {
        Instantiate(Resources.Load("prisoner"), new Vector3(78.318f, -6.080f, 9.248f), Quaternion.identity);
    }
    public void level3insta()
    {
        Instantiate(Resources.Load("police"), new Vector3(80.51f, -6.588322f, 32.170f), Quaternion.identity);
        Instantiate(Resources.Load("police"), new Vector3(80.00f, -6.588322f, 24.270f), Quaternion.identity);
        Instantiate(Resources.Load("police"), new Vector3(79.909f, -6.588322f, 19.512f), Quaternion.identity);
    }
    /// <summary>
    /// Reuses level3insta's three positions and adds two more at y -8.287.
    /// </summary>
    public void level4insta()
    {
        Instantiate(Resources.Load("police"), new Vector3(80.51f, -6.588322f, 32.170f), Quaternion.identity);
        Instantiate(Resources.Load("police"), new Vector3(80.00f, -6.588322f, 24.270f), Quaternion.identity);
        Instantiate(Resources.Load("police"), new Vector3(79.909f, -6.588322f, 19.512f), Quaternion.identity);
        Instantiate(Resources.Load("police"), new Vector3(81.272f, -8.287f, 31.864f), Quaternion.identity);
        Instantiate(Resources.Load("police"), new Vector3(80.409f, -8.287f, 19.28885f), Quaternion.identity);
    }
    /// <summary>
    /// Shares four positions with level4insta; only the fourth spawn moves, to (79.970, -5.97,
    /// 15.873).
    /// </summary>
    public void level5insta()
    {
        Instantiate(Resources.Load("police"), new Vector3(80.51f, -6.588322f, 32.170f), Quaternion.identity);
        Instantiate(Resources.Load("police"), new Vector3(80.00f, -6.588322f, 24.270f), Quaternion.identity);
        Instantiate(Resources.Load("police"), new Vector3(79.909f, -6.588322f, 19.512f), Quaternion.identity);
        Instantiate(Resources.Load("police"), new Vector3(79.970f, -5.97f, 15.873f), Quaternion.identity);
        Instantiate(Resources.Load("police"), new Vector3(80.409f, -8.287f, 19.28885f), Quaternion.identity);
    }
    public void level6insta()
    {
        Instantiate(Resources.Load("prisoner2"), new Vector3(89.65f, -8.297f, 32.85f), Quaternion.identity);
        Instantiate(Resources.Load("prisoner2"), new Vector3(124.45f, -8.297f, 32.85f), Quaternion.identity);
        Instantiate(Resources.Load("prisoner2"), new Vector3(109.02f, -8.297f, 27.49f), Quaternion.identity);
        Instantiate(Resources.Load("prisoner2"), new Vector3(113.51f, -8.297f, 32.63f), Quaternion.identity);
        Instantiate(Resources.Load("prisoner2"), new Vector3(108.35f, -8.297f, 23.29f), Quaternion.identity);
    }
    public void level7insta()
    {
        Instantiate(Resources.Load("prisoner3"), new Vector3(143.5678f, -8.248f, 20.80885f), Quaternion.identity);
    }
    /// <summary>
    /// The first five positions are the same as level6insta's prisoner2 spawns, plus two more at x
    /// 137.4267.
    /// </summary>
    public void level8insta()
    {
        Instantiate(Resources.Load("police"), new Vector3(89.65f, -8.297f, 32.85f), Quaternion.identity);
        Instantiate(Resources.Load("police"), new Vector3(124.45f, -8.297f, 32.85f), Quaternion.identity);
        Instantiate(Resources.Load("police"), new Vector3(109.02f, -8.297f, 27.49f), Quaternion.identity);
        Instantiate(Resources.Load("police"), new Vector3(113.51f, -8.297f, 32.63f), Quaternion.identity);
        Instantiate(Resources.Load("police"), new Vector3(108.35f, -8.297f, 23.29f), Quaternion.identity);
        Instantiate(Resources.Load("police"), new Vector3(137.4267f, -8.235f, 19.187f), Quaternion.identity);
        Instantiate(Resources.Load("police"), new Vector3(137.4267f, -8.235f, 13.665f), Quaternion.identity);
    }
    public void level10insta()
    {
        Instantiate(Resources.Load("policeshoot"), new Vector3(87.94125f, -3.055f, 34.722f), Quaternion.identity);
        Instantiate(Resources.Load("policeshoot"), new Vector3(127.15f, -3.055f, 35.414f), Quaternion.identity);
        Instantiate(Resources.Load("policeshoot"), new Vector3(127.654f, -3.055f, -3.286f), Quaternion.identity);
        Instantiate(Resources.Load("policeshoot"), new Vector3(88.837f, -3.055f, -3.834f), Quaternion.identity);
        Instantiate(Resources.Load("policeshoot"), new Vector3(125.843f, -5.874f, 0.395f), Quaternion.identity);
        Instantiate(Resources.Load("policeshoot"), new Vector3(125.843f, -6.069f, 30.47f), Quaternion.identity);
    }
    public void level12insta()
    {
        Instantiate(Resources.Load("police"), new Vector3(78.24501f, -8.310673f, 1.743858f), Quaternion.identity);
        Instantiate(Resources.Load("police"), new Vector3(76.80000f, -8.310673f, -1.98f), Quaternion.identity);
        Instantiate(Resources.Load("police"), new Vector3(82.13000f, -8.310673f, -1.98f), Quaternion.identity);
        Instantiate(Resources.Load("police"), new Vector3(82.13000f, -8.310673f, 2.75f), Quaternion.identity);
        Instantiate(Resources.Load("police"), new Vector3(86.91000f, -8.310673f, -3.41f), Quaternion.identity);
        Instantiate(Resources.Load("police"), new Vector3(79.35000f, -8.310673f, 4.610f), Quaternion.identity);
    }
    /// <summary>
    /// Each spawn draws its own x and z with UnityEngine.Random.Range(float, float), which includes
    /// both ends. Shooters land anywhere in x 52.24 to 69.15 and z -12.03 to 35.43 at a fixed
    /// height. Cars land in x 53.21 to 66.83 and z -13.16 to 30.08 at y -6.34. Nothing checks
    /// spacing, so spawns can overlap.
    /// </summary>
    public void level14insta()
    {
        
        Instantiate(Resources.Load("policeshoot3"), new Vector3(Random.Range(52.24f, 69.15f), -8.310673f, Random.Range(-12.03f, 35.43f)), Quaternion.identity);
        Instantiate(Resources.Load("policeshoot3"), new Vector3(Random.Range(52.24f, 69.15f), -8.310673f, Random.Range(-12.03f, 35.43f)), Quaternion.identity);
        Instantiate(Resources.Load("policeshoot3"), new Vector3(Random.Range(52.24f, 69.15f), -8.310673f, Random.Range(-12.03f, 35.43f)), Quaternion.identity);
        Instantiate(Resources.Load("policeshoot3"), new Vector3(Random.Range(52.24f, 69.15f), -8.310673f, Random.Range(-12.03f, 35.43f)), Quaternion.identity);
        Instantiate(Resources.Load("policeshoot3"), new Vector3(Random.Range(52.24f, 69.15f), -8.310673f, Random.Range(-12.03f, 35.43f)), Quaternion.identity);
        Instantiate(Resources.Load("policeshoot3"), new Vector3(Random.Range(52.24f, 69.15f), -8.310673f, Random.Range(-12.03f, 35.43f)), Quaternion.identity);
        Instantiate(Resources.Load("policeshoot3"), new Vector3(Random.Range(52.24f, 69.15f), -8.310673f, Random.Range(-12.03f, 35.43f)), Quaternion.identity);
        Instantiate(Resources.Load("policeshoot3"), new Vector3(Random.Range(52.24f, 69.15f), -8.310673f, Random.Range(-12.03f, 35.43f)), Quaternion.identity);
        Instantiate(Resources.Load("policeshoot3"), new Vector3(Random.Range(52.24f, 69.15f), -8.310673f, Random.Range(-12.03f, 35.43f)), Quaternion.identity);
        Instantiate(Resources.Load("policeshoot3"), new Vector3(Random.Range(52.24f, 69.15f), -8.310673f, Random.Range(-12.03f, 35.43f)), Quaternion.identity);
        Instantiate(Resources.Load("policeshoot3"), new Vector3(Random.Range(52.24f, 69.15f), -8.310673f, Random.Range(-12.03f, 35.43f)), Quaternion.identity);
        Instantiate(Resources.Load("policeshoot3"), new Vector3(Random.Range(52.24f, 69.15f), -8.310673f, Random.Range(-12.03f, 35.43f)), Quaternion.identity);
        Instantiate(Resources.Load("policeshoot3"), new Vector3(Random.Range(52.24f, 69.15f), -8.310673f, Random.Range(-12.03f, 35.43f)), Quaternion.identity);
        Instantiate(Resources.Load("policeshoot3"), new Vector3(Random.Range(52.24f, 69.15f), -8.310673f, Random.Range(-12.03f, 35.43f)), Quaternion.identity);
        Instantiate(Resources.Load("car1"), new Vector3(Random.Range(53.21f, 66.83f), -6.340f, Random.Range(-13.16f, 30.08f)), Quaternion.identity);
        Instantiate(Resources.Load("car2"), new Vector3(Random.Range(53.21f, 66.83f), -6.340f, Random.Range(-13.16f, 30.08f)), Quaternion.identity);
        Instantiate(Resources.Load("car1"), new Vector3(Random.Range(53.21f, 66.83f), -6.340f, Random.Range(-13.16f, 30.08f)), Quaternion.identity);
        Instantiate(Resources.Load("car3"), new Vector3(Random.Range(53.21f, 66.83f), -6.340f, Random.Range(-13.16f, 30.08f)), Quaternion.identity);
        Instantiate(Resources.Load("car3"), new Vector3(Random.Range(53.21f, 66.83f), -6.340f, Random.Range(-13.16f, 30.08f)), Quaternion.identity);


    }
    /// <summary>
    /// Shows the interstitial through showI on the ads object. Every completion, misionclick and
    /// reply go through here, while the death path calls showI directly.
    /// </summary>
    public void showvideo()
    {
        GameObject add = GameObject.Find("ads");
        GoogleMobileAdsDemoScript ins = add.GetComponent<GoogleMobileAdsDemoScript>();
        ins.showI();
    }
    /// <summary>
    /// Reloads the playarea scene by name. Because completions have already advanced Level, a
    /// reload after a win starts the next index and a reload after a death starts the same one, as
    /// long as that scene holds this Board.
    /// </summary>
    public void reply(){showvideo();
        Application.LoadLevel("playarea");
    }
    /// <summary>
    /// Reopens the mission brief on a separate canvas during play, using the cached index. Every
    /// index from 0 to 14 shows bgimg at that index, and only index 0 also shows the copy of the
    /// kill text.
    /// </summary>
    public void misionclick()
    {
        showvideo();
        switch (i)
        {
            case 0:
                missiondummybg.texture = bgimg[0];
                kiltxtdummy.enabled = true;
                break;
            case 1:
                missiondummybg.texture = bgimg[1];
                break;
            case 2:
                missiondummybg.texture = bgimg[2];
                break;
            case 3:
                missiondummybg.texture = bgimg[3];
                break;
            case 4:
                missiondummybg.texture = bgimg[4];
                break;
            case 5:
                missiondummybg.texture = bgimg[5];
                break;
            case 6:
                missiondummybg.texture = bgimg[6];
                break;
            case 7:
                missiondummybg.texture = bgimg[7];
                break;
            case 8:
                missiondummybg.texture = bgimg[8];
                break;
            case 9:
                missiondummybg.texture = bgimg[9];
                break;
            case 10:
            case 11:
            case 12:
            case 13:
            case 14:
                missiondummybg.texture = bgimg[i];
                break;
        }
        if (!missiondumy.enabled)
        {
            missiondumy.enabled = true;
        }
    }
    /// <summary>
    /// Hides the brief canvas and kiltxt, the text that Start enabled for index 0. It does nothing
    /// while the canvas is already hidden.
    /// </summary>
    public void missionclosed()
    {
        if (missiondumy.enabled)
        {
            kiltxt.enabled = false;
            missiondumy.enabled = false;
        }
    }
    /// <summary>
    /// The first wait lasts about one frame. The camera then moves to a fixed local offset and
    /// rolls once by deltaTime times 30 degrees, for example 0.5 degrees at 60 frames per second,
    /// rather than turning continuously.
    /// </summary>
    IEnumerator dethanimcam()
    {
        yield return new WaitForSeconds(0.0001f);
        maincam.transform.localPosition = new Vector3(-0.07f, 1.012f, -0.346f);
        maincam.transform.Rotate(Vector3.forward * Time.deltaTime * 30);
        yield return new WaitForSeconds(3.8f);
        levelfailed.enabled = true;
        handle.fillAmount = 1;
        Maincanvas.enabled = false;
        joystickimg.SetActive(false);
        StopCoroutine("dethanimcam");
    }
    /// <summary>
    /// Closes the rate-us canvas that Level5 and Level10 open.
    /// </summary>
    public void rateusback(){
        rateus.enabled=false;
    }
    /// <summary>
    /// Closes the canvas that Level15 opens.
    /// </summary>
    public void rateus2back(){
        rateus2.enabled=false;
    }
}
