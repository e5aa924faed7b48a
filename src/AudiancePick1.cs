/*
 * Runs a staged pickup-and-drop sequence for the object this script is on. It zooms and nudges the
 * main camera on a hit with the active marker tagged Majic, then Majic1, then Majic2. Two seconds
 * after each hit, a handler restores the zoom, moves the PlayerPrefs Counter forward and swaps
 * which markers, crowd objects and sets are visible. Update reapplies the visibility flags those
 * handlers set on every frame. Truck and Lorry hits light lamps for two seconds, and OnGUI covers
 * the screen with the win texture once the last stage is done.
 */
using UnityEngine;

public class AudiancePick1 : MonoBehaviour {
	
	public GameObject Majic_Point;
	public GameObject Audiance;
	private GameObject Audiance1;
	private GameObject Audiance2;
	private GameObject Audiance3;
	/// <summary>
	/// Once set, the Destroy flags are never cleared here, so Update reapplies their block every
	/// frame. The Create flags are cleared only by DisableCreate1 and DisableCreate2.
	/// </summary>
	bool Destroy_Audiance_Majic;
	bool Destroy_Audiance_Majic1;
	bool Create_Audiance_Majic;
	bool Create_Audiance_Majic1;
	public GameObject Majic_Point1;
	public GameObject Majic_Point2;
	public AudioClip CoinSound;
	public static int Dollars;
	GameObject AudianceSet;
	GameObject AudianceSet1;
	GameObject Navigator;
	GameObject MainCamera;
	public GameObject TruckLeftLight;
	public GameObject TruckRightLight;
	public GameObject LorryLights;
	Texture SuccessfulTexture;
	bool Successbool;
		
		// Use this for initialization
	void Start () {
		
		LoadResources();
		
		Successbool = false;
		TruckLeftLight.SetActive (false);
		TruckRightLight.SetActive (false);
		LorryLights.SetActive (false);
		MainCamera = GameObject.FindGameObjectWithTag("MainCamera");
		Navigator = GameObject.FindGameObjectWithTag("Navigator");
		Navigator.SetActive(true);
		// All tag lookups run before any SetActive(false) below, because FindGameObjectWithTag
		// only returns active objects.
		Audiance1 = GameObject.FindGameObjectWithTag("Audiance");
		Audiance2 = GameObject.FindGameObjectWithTag("Audiance1");
		Audiance3 = GameObject.FindGameObjectWithTag("Audiance2");
		AudianceSet = GameObject.FindGameObjectWithTag("SetAudiance");
		AudianceSet1 = GameObject.FindGameObjectWithTag("SetAudiance1");
		// Resetting these keys makes every load of the scene start at stage 0, whatever an earlier
		// run stored.
		PlayerPrefs.SetInt("Dollars", 0);
		PlayerPrefs.SetInt("Counter", 0);
		PlayerPrefs.SetString("AudianceDropped", "False");
		PlayerPrefs.SetString("AudianceDropped1", "False");
		Audiance.SetActive(true);
		Audiance1.SetActive(false);
		Audiance2.SetActive(true);
		Audiance3.SetActive(false);
		AudianceSet.SetActive(false);
		AudianceSet1.SetActive(false);
		Create_Audiance_Majic1 = false;
		Destroy_Audiance_Majic = false;
		Create_Audiance_Majic = false;
		Destroy_Audiance_Majic1 = false;
		Majic_Point.SetActive(true); 
		Majic_Point1.SetActive(false);
		Majic_Point2.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
		// The order of these blocks matters. Audiance1 is hidden by the first block and shown
		// again by the second, so it stays visible while Create_Audiance_Majic is true, even after
		// the destroy flag is set.
		if (Destroy_Audiance_Majic) {
			Majic_Point.SetActive(false);
			Audiance.SetActive(false);
			Audiance2.SetActive(false);
			Audiance1.SetActive(false);
		}
		if (Create_Audiance_Majic) {
			Majic_Point1.SetActive(false);
			Audiance1.SetActive(true);
			// This runs on every frame the flag is true, so more DisableCreate1 calls are queued.
			// The first one, about 10 s after the flag was set, clears the flag and hides
			// Audiance1.
			Invoke("DisableCreate1",10.0f);
		}
		if (Destroy_Audiance_Majic1) {
			Majic_Point2.SetActive(false);
			Audiance2.SetActive(false);
			Navigator.SetActive(false);
		}
	}
	void EnableSuccess() {
		Successbool = true;

	}
	void DisableCreate1 ()  {
		Create_Audiance_Majic = false;
		Audiance1.SetActive(false);
	}
	void DisableCreate2 ()  {
		Create_Audiance_Majic1 = false;
		Audiance3.SetActive(false);
	}
	
	void OnCollisionEnter(Collision collision){
		 // The Majic hit is not checked against Counter. Majic1 only counts once EnableMajicBool
		 // has set Counter to 1, and Majic2 only once EnableMajic1Bool has set it to 2.
		 if (collision.gameObject.tag == "Majic")
		{
			Camera.main.fieldOfView = 80.0f;
			// Both steps scale by smoothDeltaTime. At 60 fps (about 0.0167 s) the camera rises
			// roughly 5 units and turns roughly 5 degrees about Y, once per hit.
			MainCamera.transform.Translate(0,300 * Time.smoothDeltaTime, 0);
			MainCamera.transform.Rotate(0,300* Time.smoothDeltaTime,0.0f);
			Invoke("EnableMajicBool",2.0f);
		} 
		else if (collision.gameObject.tag =="Majic1")
		{
			if (PlayerPrefs.GetInt ("Counter") == 1) {
				Camera.main.fieldOfView = 80.0f;
				MainCamera.transform.Translate (0, 300 * Time.smoothDeltaTime, 0);
				MainCamera.transform.Rotate (0, 300 * Time.smoothDeltaTime, 0.0f);
				Invoke ("EnableMajic1Bool", 2.0f);
						
			}
		}	
		else if (collision.gameObject.tag =="Majic2") {
			if (PlayerPrefs.GetInt ("Counter") == 2) {
					Camera.main.fieldOfView = 80.0f;
					MainCamera.transform.Translate (0, 300 * Time.smoothDeltaTime, 0);
					MainCamera.transform.Rotate (0, 300 * Time.smoothDeltaTime, 0.0f);
					Invoke ("EnableMajic2Bool", 2.0f);
					// This fires 4 s after EnableMajic2Bool, so the win screen appears 6 s after
					// the Majic2 hit.
					Invoke ("EnableSuccess",6.0f);
				}
		} 
		else if (collision.gameObject.tag == "Truck") {
			TruckLeftLight.SetActive (true);
			TruckRightLight.SetActive (true);
			Invoke ("EnableLight", 2.0f);

		}		
		else if (collision.gameObject.tag == "Lorry") {
			LorryLights.SetActive(true);
			Invoke ("EnableLight1", 2.0f);
		}			
	}
	void EnableLight() {
		TruckLeftLight.SetActive (false);
		TruckRightLight.SetActive (false);
	}
	void EnableLight1() {
		LorryLights.SetActive(false);
	}
	/// <summary>
	/// Runs 2 s after a Majic hit. It sets the view angle back from 80 to 50 and sets Counter to 1,
	/// which opens the Majic1 branch.
	/// </summary>
	void EnableMajicBool() {
		Camera.main.fieldOfView = 50.0f;
		PlayerPrefs.SetInt("Counter",1);
		Destroy_Audiance_Majic = true;
		Majic_Point1.SetActive(true);
		AudianceSet.SetActive(true);
		AudianceSet1.SetActive(true);
	}
	void EnableMajic1Bool() {
		Camera.main.fieldOfView = 50.0f;
		PlayerPrefs.SetInt("Counter",2);
		PlayerPrefs.SetInt("Dollars", 10);
		// The coin clip plays at 0.3 volume through this object's AudioSource.
		audio.PlayOneShot (CoinSound, 0.3F);
		PlayerPrefs.SetString ("AudianceDropped", "True");
		Create_Audiance_Majic = true;
		AudianceSet.SetActive(false);
		Majic_Point2.SetActive(true);
		Audiance1.SetActive(true);
	}
	/// <summary>
	/// Last stage: Counter becomes 3, and Destroy_Audiance_Majic1 makes Update hide Majic_Point2,
	/// Audiance2 and the Navigator on every later frame.
	/// </summary>
	void EnableMajic2Bool() {
		Camera.main.fieldOfView = 50.0f;
		PlayerPrefs.SetString ("AudianceDropped1", "True");
		Destroy_Audiance_Majic1 = true;
		PlayerPrefs.SetInt("Counter",3);
		AudianceSet1.SetActive(false);
		Audiance3.SetActive(true);
	}
	
	void LoadResources ()  {
		SuccessfulTexture = Resources.Load("gamewinbg") as Texture;
	}
	
	void OnGUI () {
		if (Successbool == true) {
			GUI.DrawTexture (new Rect (0, 0, Screen.width * 1, Screen.height * 1), SuccessfulTexture);	
		}
	}
}
