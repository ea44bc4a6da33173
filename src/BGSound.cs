/*
 * Keeps a single audio controller alive across scene loads and gives it play and stop methods for
 * the button click, splash and in-game music, the four engine layers, the siren and the skid
 * sound. Callers reach it through the static Instance, which Awake sets. Most start methods play
 * only when a PlayerPrefs integer matches: "sound" must be 1 for effects, "music" must be 0 for
 * music, and "TripTruck_Sound" must be 1 for the button. The stop methods never check prefs.
 */
using UnityEngine;

public class BGSound : MonoBehaviour
{
    public AudioSource BTSound;

    public AudioSource SplashMusic;
    public AudioSource PlayAreaMusic;
    public AudioSource HighAcc;
    public AudioSource LowAcc;
    public AudioSource HighDicc;
    public AudioSource LowDicc;
    public AudioSource siren;
    public AudioSource skidsource;
    public bool IsRun;
    public bool IsACCELARATING;
    public float CurentSpeedEngine;



    public AudioClip bg1;
    public AudioClip bg2;

    private float MAXSPEED = 25.0f;

    /// <summary>
    /// Set by the first BGSound to wake. Instance returns null until then.
    /// </summary>
    private static BGSound instance = null;
    public static BGSound Instance
    {
        get
        {
            return instance;
        }
    }

    /// <summary>
    /// A later duplicate destroys its own GameObject and returns early, so the first instance stays
    /// in place. That survivor is kept across scene loads.
    /// </summary>
    void Awake()
    {
        //if the instance is already set to another object
        if (instance != null && instance != this)
        {
            //but the instance is there, it means there's one more gameObject of type BGSound, so just destoroy it
            Destroy(this.gameObject);
            return;
        }
        //store the BGSound in the only instance variable
        instance = this;
        DontDestroyOnLoad(this.gameObject);

    }

    void Start()
    {
    }

    void FixedUpdate()
    {
    }


    public void BTEffect()
    {
        if (PlayerPrefs.GetInt("TripTruck_Sound") == 1)
        {
            BTSound.Play();
        }
    }

    /// <summary>
    /// Starts all four engine layers together with doppler at 1 and sets IsRun. It does nothing
    /// unless "sound" is 1. EngineStopEfect undoes both steps without checking prefs.
    /// </summary>
    public void EngineStartEfect()
    {
        if (PlayerPrefs.GetInt("sound")== 1)
        {
            HighAcc.dopplerLevel = 1.0f;
            LowAcc.dopplerLevel = 1.0f;
            HighDicc.dopplerLevel = 1.0f;
            LowDicc.dopplerLevel = 1.0f;

            HighAcc.Play();
            LowAcc.Play();
            HighDicc.Play();
            LowDicc.Play();
            IsRun = true;
        }
        
    }

    public void EngineStopEfect()
    {
        HighAcc.dopplerLevel = 0.0f;
        LowAcc.dopplerLevel = 0.0f;
        HighDicc.dopplerLevel = 0.0f;
        LowDicc.dopplerLevel = 0.0f;

        HighAcc.Stop();
        LowAcc.Stop();
        HighDicc.Stop();
        LowDicc.Stop();
        IsRun = false;
    }
    public void StartSplashBG()
    {
        if (PlayerPrefs.GetInt("music") == 0)
        {
            if (!SplashMusic.isPlaying)
            {
                SplashMusic.Play();
            }
        }
    }
    public void StopSplashBG()
    {
        SplashMusic.Stop();
    }
    /// <summary>
    /// Integer Random.Range excludes its upper bound, so it yields 0 or 1, giving bg1 and bg2 equal
    /// odds. The isPlaying check keeps repeated calls from restarting the music or switching its
    /// track.
    /// </summary>
    public void StartPlayBG()
    {
        if (PlayerPrefs.GetInt("music") == 0)
        {
            if (!PlayAreaMusic.isPlaying)
            {
                int RandomInt = Random.Range(0, 2);
                if (RandomInt == 0)
                {
                    PlayAreaMusic.clip = bg1;
                }
                else
                {
                    PlayAreaMusic.clip = bg2;
                }
                PlayAreaMusic.Play();
            }
        }
    }
    public void StopPlayBG()
    {
        PlayAreaMusic.Stop();
    }
    public void policesire()
    {
        if (PlayerPrefs.GetInt("sound") == 1)
        {
            this.siren.Play();
        }
    }


    public void policesirestop()
    {
        this.siren.Stop();
    }

    /// <summary>
    /// Unlike the other start methods, this plays HighAcc without checking PlayerPrefs.
    /// </summary>
    public void souneng()
    {
        this.HighAcc.Play();
    }

    /// <summary>
    /// The isPlaying check lets this be called every frame without restarting the clip.
    /// </summary>
    public void skidsound()
    {
        if (PlayerPrefs.GetInt("sound") == 1)
        {
            if (!this.skidsource.isPlaying)
            {
                this.skidsource.Play();
            }
        }
    }


    public void skidsoundstop()
    {
        this.skidsource.Stop();
    }

}
