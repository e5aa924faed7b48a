/*
 * Runs a two-stage pick-up and drop-off sequence for the object this script is attached to. Start
 * looks up the tagged scene objects, shows only the first criminal, the first trigger point, the
 * navigator and the first police car, and resets the PlayerPrefs keys. Touching the "Majic" object
 * widens the camera, hides the criminal and shows the audience set. One second later, PickCriminal
 * sets Counter to 1 and swaps the active trigger to "Majic1". Touching "Majic1" shows Criminal1
 * and records AudianceDropped as "True". DropCriminal then sets Counter to 2 and hides the
 * navigator.
 */
using UnityEngine;

public class CriminalPick2 : MonoBehaviour {
	private GameObject Criminal;
	private GameObject Criminal1;
	private GameObject AudianceSet;
	private GameObject MajicPoint;
	private GameObject MajicPoint1;
	private GameObject MainCamera;
	private GameObject Navigator;
	private GameObject PoliceCar;
	private GameObject PoliceCar1;
	
	// Use this for initialization
	void Start () {
		// FindWithTag only returns active objects, so each tag must be on an active object at
		// scene load; the lookups happen before any SetActive(false) below for that reason.
		Criminal = GameObject.FindWithTag("Criminal");
		Criminal1 = GameObject.FindWithTag ("Criminal1");
		MajicPoint = GameObject.FindWithTag ("Majic");
		MajicPoint1 = GameObject.FindWithTag ("Majic1");
		AudianceSet = GameObject.FindWithTag("SetAudiance");
		PoliceCar = GameObject.FindWithTag ("PoliceCar");
		PoliceCar1 = GameObject.FindWithTag ("PoliceCar1");
		// PlayerPrefs persist between sessions, so the flags and Counter are reset on every start
		// rather than kept from a previous run.
		PlayerPrefs.SetString ("AudianceDropped", "False");
		PlayerPrefs.SetString ("AudianceDropped1", "False");
		MainCamera = GameObject.FindWithTag ("MainCamera");
		Criminal.SetActive (true);
		Criminal1.SetActive (false);
		AudianceSet.SetActive (false);
		MajicPoint.SetActive (true);
		MajicPoint1.SetActive (false);
		PlayerPrefs.SetInt ("Counter", 0);
		Navigator = GameObject.FindWithTag ("Navigator");
		Navigator.SetActive (true);
		PoliceCar.SetActive (true);
	}
	
	// Update is called once per frame
	void Update () {
	}
	void OnCollisionEnter (Collision collision)	{
		if (collision.gameObject.tag == "Majic") {
				// The field of view stays at 80 for about one second, until the invoked method
				// sets it back to 40.
				Camera.main.fieldOfView = 80;
				MainCamera.transform.Translate (0, 300 * Time.smoothDeltaTime, 0);
				MainCamera.transform.Rotate (0, 300 * Time.smoothDeltaTime, 0);
				Criminal.SetActive (false);
				AudianceSet.SetActive (true);
			Invoke ("PickCriminal", 1f);
			PoliceCar.SetActive (false);
		}
		else if(collision.gameObject.tag == "Majic1"){
			Camera.main.fieldOfView = 80;
			MainCamera.transform.Translate (0, 300 * Time.smoothDeltaTime, 0);
			MainCamera.transform.Rotate (0, 300 * Time.smoothDeltaTime, 0);
			Criminal1.SetActive (true);
			PlayerPrefs.SetString("AudianceDropped", "True");
			AudianceSet.SetActive(false);
			Invoke ("DropCriminal", 1f);
		}
	}
	void PickCriminal(){
		Camera.main.fieldOfView = 40;
		PlayerPrefs.SetInt ("Counter", 1);
		MajicPoint.SetActive (false);
		MajicPoint1.SetActive (true);
	}
	void DropCriminal(){
		Camera.main.fieldOfView = 40;
		PlayerPrefs.SetInt ("Counter", 2);
		MajicPoint1.SetActive (false);
		Navigator.SetActive (false);
	}
}
