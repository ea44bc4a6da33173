/*
 * Plays level music, plus a four-layer engine sound whose pitch and volume follow
 * CurentSpeedEngine while IsRun is set. When the music preference is 0, Awake plays bg for levels
 * 0 to 2 and bg2 for levels 3 to 14. EngineStartEfect and EngineStopEfect switch the engine layers
 * on and off, and the siren methods each play one source.
 */
using UnityEngine;

public class playsound : MonoBehaviour {

	public AudioSource bg;
	public  AudioSource HighAcc;
	public  AudioSource LowAcc;
	public  AudioSource HighDicc;
	public  AudioSource LowDicc;

	public  bool IsRun;
	public bool IsACCELARATING;

	public float CurentSpeedEngine;

	public AudioSource policesiren;
		public AudioSource bg2;
	private float MAXSPEED=25;

	public AudioSource sirencctv;

	void Awake () {
		
		if (PlayerPrefs.GetInt("music") == 0)
		{
			if(PlayerPrefs.GetInt("Level")==0 || PlayerPrefs.GetInt("Level")==1 || PlayerPrefs.GetInt("Level")==2)
			{
				bg.Play();

			}
		}
			
			if (PlayerPrefs.GetInt("Level") == 3  || PlayerPrefs.GetInt("Level") == 4 || PlayerPrefs.GetInt("Level") == 5 || PlayerPrefs.GetInt("Level") == 6 || 
			    PlayerPrefs.GetInt("Level") == 7 || PlayerPrefs.GetInt("Level") == 8 || PlayerPrefs.GetInt("Level") == 9  || PlayerPrefs.GetInt("Level") == 10 || PlayerPrefs.GetInt("Level") == 11 || PlayerPrefs.GetInt("Level") == 12|| PlayerPrefs.GetInt("Level") == 13 || PlayerPrefs.GetInt("Level") == 14) 
				{
		
				if (PlayerPrefs.GetInt("music") == 0)
				{
					bg2.Play();
		
				}
			}
		}
	void Start () {
		HighAcc.minDistance = 5; 
		LowAcc.minDistance = 5; 
		HighDicc.minDistance = 5; 
		LowDicc.minDistance = 5; 
		HighAcc.dopplerLevel = 0;
		LowAcc.dopplerLevel = 0;
		HighDicc.dopplerLevel = 0;
		LowDicc.dopplerLevel = 0;
	}

	void FixedUpdate () {

		if (IsRun) {
			// At speed 10 of MAXSPEED 25, the low layers play at pitch 2 and the high layers at
			// pitch 0.4. HighAcc plays at volume 0.4 and HighDicc at 0.6.
			LowAcc.pitch = CurentSpeedEngine / MAXSPEED * 5;
			LowDicc.pitch = CurentSpeedEngine / MAXSPEED * 5;
			HighAcc.pitch = CurentSpeedEngine / MAXSPEED;
			HighDicc.pitch = CurentSpeedEngine / MAXSPEED;

			HighAcc.volume = CurentSpeedEngine / MAXSPEED;
			HighDicc.volume = 1 - (CurentSpeedEngine / MAXSPEED);

			if (IsACCELARATING) {
				// The low layers crossfade only up to speed 5, so speed 2.5 gives volume 0.5 to
				// each. Above speed 5 they keep the volumes last set.
				if (CurentSpeedEngine <= MAXSPEED / 5) {
					LowAcc.volume = CurentSpeedEngine / (MAXSPEED / 5);
					LowDicc.volume = 1 - (CurentSpeedEngine / (MAXSPEED / 5));
				}
			} else {
				LowAcc.volume = 0;
				LowDicc.volume = 0;
			}
		}
	}




public	void policevoice()
	{
			if(PlayerPrefs.GetInt("sound")==0)
		{
		
		policesiren.Play();
		}
	
	}
	
	
	public void EngineStartEfect()
	{
			// With a non-zero sound preference the engine never starts and IsRun stays false, so
			// FixedUpdate leaves the layers untouched.
			if(PlayerPrefs.GetInt("sound")==0)
		{
		
		HighAcc.dopplerLevel = 1;
		LowAcc.dopplerLevel = 1;
		HighDicc.dopplerLevel = 1;
		LowDicc.dopplerLevel = 1;
		HighAcc.Play ();
		LowAcc.Play ();
		HighDicc.Play ();
		LowDicc.Play ();
		
		IsRun = true;
		}
	}

	public void EngineStopEfect()
	{
		HighAcc.dopplerLevel = 0;
		LowAcc.dopplerLevel = 0;
		HighDicc.dopplerLevel = 0;
		LowDicc.dopplerLevel = 0;
		HighAcc.Stop ();
		LowAcc.Stop ();
		HighDicc.Stop ();
		LowDicc.Stop ();
		
		IsRun = false;
	}


	public void sirenon()
	{

		sirencctv.Play();
	}
}
