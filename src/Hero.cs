/*
 * Switches the player between walking and driving one of four vehicles, each tracked by a number
 * in PlayerPrefs: 1 to 3 are CityCar1 to CityCar3, and 4 is the Tank. A trigger on a vehicle
 * stores its number in Prison_City_Temp_Car and shows the pick button. CarTakeClick makes that
 * number Prison_City_Car, marks the vehicle IsDriveByUser and swaps the cameras and UI.
 * HeroTakeClick undoes all of it and zeroes both keys. BreakOn, BreakOff, LiverOn and LiverOff
 * write RevCheck and ForCheck only on the vehicle named by Prison_City_Car, and do nothing when it
 * is 0.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Security;
public class Hero : MonoBehaviour 
	{
		public Camera manplayercam,carcam;
		public GameObject joystick,steeringwheel,mainplayer,portarrow;
		public RawImage pickcar,dropcar,tankbt;
		public RawImage[] runcontroll,carcontrollimg;	
		public GameObject guns;
		void Start () {
		carcam.enabled= false;
		steeringwheel.SetActive(false);
		pickcar.enabled= false;
		dropcar.enabled= false;
		// getintank is 1 on foot and becomes 2 only while the Tank is driven.
		PlayerPrefs.SetInt("getintank",1);
		}
		
	void Update () 
		{
		// Level 0 ends driving once three kills are counted. After the first call both car keys
		// are 0, so later frames only repeat the engine-stop call.
		if(PlayerPrefs.GetInt("Level") == 0 && Board.totalkilled >= 3)
			{
				HeroTakeClick();
			}
		}

	void OnTriggerEnter(Collider other) 
		{	if(other.transform.parent)
			{	
				if (other.transform.parent.name == "CityCar1") 
				{
					pickcar.enabled= true;
					PlayerPrefs.SetInt("Prison_City_Temp_Car" ,1 );
				}
				else if (other.transform.parent.name == "CityCar2") 
				{
					pickcar.enabled= true;
					PlayerPrefs.SetInt("Prison_City_Temp_Car" ,2 );
				}
				else if (other.transform.parent.name == "CityCar3") 
				{
					pickcar.enabled= true;
					PlayerPrefs.SetInt("Prison_City_Temp_Car" ,3 );
				}
				else if (other.transform.parent.name == "Tank") 
				{
					pickcar.enabled= true;
					PlayerPrefs.SetInt("Prison_City_Temp_Car" ,4 );
				}
			}
		}
	void OnTriggerExit(Collider other) 
		{
			if(other.transform.parent)
			{
				// The empty branches only filter: any other parent name returns before the pick
				// button is hidden.
				if (other.transform.parent.name == "CityCar1") 
				{} 
				else if (other.transform.parent.name == "CityCar2"){}
				else if (other.transform.parent.name == "CityCar3"){}
				else if (other.transform.parent.name == "Tank"){} 
				else{return;}
				pickcar.enabled= false;
				int Prison_City_Car  = PlayerPrefs.GetInt("Prison_City_Car");
				// On foot Prison_City_Car is 0, so leaving a vehicle zeroes the choice and a later
				// CarTakeClick does nothing.
				PlayerPrefs.SetInt("Prison_City_Temp_Car" ,Prison_City_Car );
			}
		}
		
	public void CarTakeClick()
		{
			// The pending choice becomes the active vehicle. GameObject.Find needs each vehicle
			// object to carry exactly this name.
			int Prison_City_Temp_Car  = PlayerPrefs.GetInt("Prison_City_Temp_Car");
			PlayerPrefs.SetInt("Prison_City_Car" ,Prison_City_Temp_Car );
			int Prison_City_Car = PlayerPrefs.GetInt("Prison_City_Car");
			if(Prison_City_Car == 1)
				{
					GameObject G = GameObject.Find("CityCar1");
					CityCar1 C = G.GetComponent<CityCar1>();
					C.IsDriveByUser = true;
				}		
				else if(Prison_City_Car == 2)
				{
					GameObject G = GameObject.Find("CityCar2");
					CityCar2 C = G.GetComponent<CityCar2>();
					C.IsDriveByUser = true;
				}	
				else if(Prison_City_Car == 3)
				{
					GameObject G = GameObject.Find("CityCar3");
					CityCar3 C = G.GetComponent<CityCar3>();
					C.IsDriveByUser = true;
				// In level 14, taking CityCar3 shows portarrow, and HeroTakeClick hides it again.
				if(PlayerPrefs.GetInt("Level") == 14)
					{ portarrow.SetActive(true);}
				}
				
				else if(Prison_City_Car == 4)
				{
					GameObject G = GameObject.Find("Tank");
					TANK C = G.GetComponent<TANK>();
					C.IsDriveByUser = true;
					PlayerPrefs.SetInt("getintank",2);
					// tankbt is shown only while the Tank is driven.
					tankbt.enabled= true;
				}
			// Values outside 1 to 4, such as 0 when no vehicle is in range, skip the camera and UI
			// switch.
			if(Prison_City_Car > 0 && Prison_City_Car < 5)
				{
					carcam.enabled= true;
					manplayercam.enabled= false;
					joystick.SetActive(false);
					steeringwheel.SetActive(true);
					dropcar.enabled= true;
					// runcontroll needs at least five entries and carcontrollimg at least two.
					runcontroll[0].enabled=false;
					runcontroll[1].enabled=false;
					runcontroll[2].enabled=false;
					runcontroll[3].enabled=false;
					runcontroll[4].enabled=false;
					guns.SetActive(false);
					carcontrollimg[0].enabled= true;
					carcontrollimg[1].enabled= true;
					// The walking player is parked at this fixed point while driving, and
					// HeroTakeClick later places it beside the vehicle.
					mainplayer.transform.position = new Vector3 (-105.1943f,-19.449f,-50.96808f);
					// The same two calls are made again in HeroTakeClick on the way out.
					GameObject T = GameObject.Find("maincanvas/steering");
					SteeringWheel s = T.GetComponent<SteeringWheel>();
					s.ChangeStearToCar();
					GameObject G = GameObject.Find("carcam");
					SmoothCsharp s1 = G.GetComponent<SmoothCsharp>();
					s1.ChangeCameraToCar();

				

				}
		}


	/// <summary>
	/// Called on drop, and from Update in level 0. Each vehicle case finds its object by name.
	/// </summary>
	public void HeroTakeClick()
		{
			int Prison_City_Car  = PlayerPrefs.GetInt("Prison_City_Car");
			GameObject MC = GameObject.FindWithTag("MainCamera");
			playsound playsound = MC.GetComponent<playsound>();
			// The engine sound is stopped before the vehicle check, so this runs even when no
			// vehicle is driven.
			playsound.EngineStopEfect();
			if(Prison_City_Car == 1)
				{
					GameObject G = GameObject.Find("CityCar1");
					CityCar1 C = G.GetComponent<CityCar1>();
					C.IsDriveByUser = false;
					dropcar.enabled= false;
					// x +- 1 is x - 1, so the player lands one unit along negative x from the
					// vehicle, at a fixed height of -8.065.
					mainplayer.transform.position = new Vector3 (G.transform.position.x +- 1,-8.065f,G.transform.position.z);
					mainplayer.GetComponent<Animation>().Play("rolling");
				} 
				else if(Prison_City_Car == 2)
				{
					GameObject G = GameObject.Find("CityCar2");
					CityCar2 C = G.GetComponent<CityCar2>();
					C.IsDriveByUser = false;
					dropcar.enabled= false;
					mainplayer.transform.position = new Vector3 (G.transform.position.x +- 1,-8.065f,G.transform.position.z);
					mainplayer.GetComponent<Animation>().Play("rolling");
				} 
				else if(Prison_City_Car == 3)
				{
					GameObject G = GameObject.Find("CityCar3");
					CityCar3 C = G.GetComponent<CityCar3>();
					C.IsDriveByUser = false;
					dropcar.enabled= false;
					mainplayer.transform.position = new Vector3 (G.transform.position.x +- 1,-8.065f,G.transform.position.z);
					mainplayer.GetComponent<Animation>().Play("rolling");
					if(PlayerPrefs.GetInt("Level") == 14)
					{ portarrow.SetActive(false);}
				}
				else if(Prison_City_Car == 4)
				{
					GameObject G = GameObject.Find("Tank");
					TANK C = G.GetComponent<TANK>();
					C.IsDriveByUser = false;
					dropcar.enabled= false;
					PlayerPrefs.SetInt("getintank",1);
					mainplayer.transform.position = new Vector3 (G.transform.position.x +- 1,-8.065f,G.transform.position.z);
					mainplayer.GetComponent<Animation>().Play("rolling");
					tankbt.enabled= false;
				}
			if(Prison_City_Car > 0 && Prison_City_Car < 5)
				{
					// With both keys at 0, BreakOn, BreakOff, LiverOn and LiverOff do nothing
					// until another vehicle is taken.
					PlayerPrefs.SetInt("Prison_City_Temp_Car" ,0 );
					PlayerPrefs.SetInt("Prison_City_Car" ,0 );
					carcam.enabled= false;
					manplayercam.enabled= true;
					joystick.SetActive(true);
					runcontroll[0].enabled=true;
					runcontroll[1].enabled=true;
					// runcontroll[2] stays disabled on foot, unlike the other four entries.
					runcontroll[2].enabled=false;
					runcontroll[3].enabled=true;
					runcontroll[4].enabled=true;
					carcontrollimg[0].enabled= false;
					carcontrollimg[1].enabled= false;
					GameObject T = GameObject.Find("maincanvas/steering");
					SteeringWheel s = T.GetComponent<SteeringWheel>();
					s.ChangeStearToCar();

					steeringwheel.SetActive(false);

					GameObject G = GameObject.Find("carcam");
					SmoothCsharp s1= G.GetComponent<SmoothCsharp>();
					s1.ChangeCameraToCar();
				
				}

		}

/// <summary>
/// Sets RevCheck and clears ForCheck on the active vehicle. BreakOff below clears only RevCheck and
/// leaves ForCheck as it was.
/// </summary>
public void BreakOn()
		{
			int Prison_City_Car  = PlayerPrefs.GetInt("Prison_City_Car");
			if(Prison_City_Car == 1)
			{
					GameObject G = GameObject.Find("CityCar1");
					CityCar1 C = G.GetComponent<CityCar1>();
					C.RevCheck = true;
					C.ForCheck = false;
				} 
				else if(Prison_City_Car == 2)
				{
					GameObject G = GameObject.Find("CityCar2");
					CityCar2 C = G.GetComponent<CityCar2>();
					C.RevCheck = true;
					C.ForCheck = false;
				} 
				
				else if(Prison_City_Car == 3)
				{
					GameObject G = GameObject.Find("CityCar3");
					CityCar3 C = G.GetComponent<CityCar3>();
					C.RevCheck = true;
					C.ForCheck = false;
				} 
				else if(Prison_City_Car == 4)
				{
					GameObject G = GameObject.Find("Tank");
					TANK C = G.GetComponent<TANK>();
					C.RevCheck = true;
					C.ForCheck = false;
				} 
		}

public void BreakOff()
		{
			int Prison_City_Car  = PlayerPrefs.GetInt("Prison_City_Car");
			if(Prison_City_Car == 1)
			{
					GameObject G = GameObject.Find("CityCar1");
					CityCar1 C = G.GetComponent<CityCar1>();
					C.RevCheck = false;
				} 
				else if(Prison_City_Car == 2)
				{
					GameObject G = GameObject.Find("CityCar2");
					CityCar2 C = G.GetComponent<CityCar2>();
					C.RevCheck = false;
				} 
				
				else if(Prison_City_Car == 3)
				{
					GameObject G = GameObject.Find("CityCar3");
					CityCar3 C = G.GetComponent<CityCar3>();
					C.RevCheck = false;
				} 
				else if(Prison_City_Car == 4)
				{
					GameObject G = GameObject.Find("Tank");
					TANK C = G.GetComponent<TANK>();
					C.RevCheck = false;
				} 
		}

/// <summary>
/// Turns ForCheck on and RevCheck off. For CityCar1 to CityCar3 it also sets
/// playsound.IsACCELARATING, but the Tank leaves that flag untouched.
/// </summary>
public void	LiverOn()
			{
			int Prison_City_Car  = PlayerPrefs.GetInt("Prison_City_Car");
			if(Prison_City_Car == 1)
				{
					GameObject G = GameObject.Find("CityCar1");
					CityCar1 C = G.GetComponent<CityCar1>();
					C.RevCheck = false;
					C.ForCheck = true;
					GameObject MC = GameObject.FindWithTag("MainCamera");
					playsound playsound = MC.GetComponent<playsound>();
					playsound.IsACCELARATING = true;
				} 
				else if(Prison_City_Car == 2)
				{
					GameObject G = GameObject.Find("CityCar2");
					CityCar2 C = G.GetComponent<CityCar2>();
					C.RevCheck = false;
					C.ForCheck = true;
					GameObject MC = GameObject.FindWithTag("MainCamera");
					playsound playsound = MC.GetComponent<playsound>();
					playsound.IsACCELARATING = true;
				} 
				else if(Prison_City_Car == 3)
				{
					GameObject G = GameObject.Find("CityCar3");
					CityCar3 C = G.GetComponent<CityCar3>();
					C.RevCheck = false;
					C.ForCheck = true;
					GameObject MC = GameObject.FindWithTag("MainCamera");
					playsound playsound = MC.GetComponent<playsound>();
					playsound.IsACCELARATING = true;
				} 
				else if(Prison_City_Car == 4)
				{
					GameObject G = GameObject.Find("Tank");
					TANK C = G.GetComponent<TANK>();
					C.RevCheck = false;
					C.ForCheck = true;
				} 
		}
/// <summary>
/// Clears ForCheck without touching RevCheck, and resets the acceleration flag only for the three
/// city cars.
/// </summary>
public void LiverOff()
		{
			int Prison_City_Car  = PlayerPrefs.GetInt("Prison_City_Car");
			if(Prison_City_Car == 1)
			{
					GameObject G = GameObject.Find("CityCar1");
					CityCar1 C = G.GetComponent<CityCar1>();
					C.ForCheck = false;
					GameObject MC = GameObject.FindWithTag("MainCamera");
					playsound playsound = MC.GetComponent<playsound>();
					playsound.IsACCELARATING = false;
			} 
				else if(Prison_City_Car == 2)
				{
					GameObject G = GameObject.Find("CityCar2");
					CityCar2 C = G.GetComponent<CityCar2>();
					C.ForCheck = false;
					GameObject MC = GameObject.FindWithTag("MainCamera");
					playsound playsound = MC.GetComponent<playsound>();
					playsound.IsACCELARATING = false;
				} 
				
			else if(Prison_City_Car == 3)
				{
					GameObject G = GameObject.Find("CityCar3");
					CityCar3 C = G.GetComponent<CityCar3>();
					C.ForCheck = false;
					GameObject MC = GameObject.FindWithTag("MainCamera");
					playsound playsound = MC.GetComponent<playsound>();
					playsound.IsACCELARATING = false;
				} 
				
			else if(Prison_City_Car == 4)
				{
					GameObject G = GameObject.Find("Tank");
					TANK C = G.GetComponent<TANK>();
					C.ForCheck = false;
				} 
		}
	}
