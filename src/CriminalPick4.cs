/*
 * Extends the same trigger sequence to four stages, with the triggers enabled one at a time in the
 * order Majic, Majic1, Majic2, Majic3. Each collision widens the camera and changes which
 * criminals and audience are visible. A method invoked one second later restores the zoom, raises
 * Counter by one (1 through 4) and activates the next trigger. The police cars follow the stages:
 * PoliceCar is hidden at the first pick-up, PoliceCar1 is shown at the first drop and hidden at
 * the second pick-up, and PoliceCar2 appears once the second pick-up completes. The navigator is
 * hidden only after the last drop.
 */
using UnityEngine;

public class CriminalPick4 : MonoBehaviour {
	private GameObject Criminal;
	private GameObject Criminal1;
	private GameObject Criminal2;
	private GameObject Criminal3;
	private GameObject AudianceSet;
	private GameObject MajicPoint;
	private GameObject MajicPoint1;
	private GameObject MajicPoint2;
	private GameObject MajicPoint3;
	private GameObject MainCamera;
	private GameObject Navigator;
	private GameObject PoliceCar;
	private GameObject PoliceCar1;
	private GameObject PoliceCar2;

	// Use this for initialization
	void Start () {
		// All objects are found while still active, because FindWithTag cannot find inactive ones;
		// a missing tag gives null and the SetActive calls below would throw.
		Criminal = GameObject.FindWithTag("Criminal");
		Criminal1 = GameObject.FindWithTag ("Criminal1");
		Criminal2 = GameObject.FindWithTag ("Criminal2");
		Criminal3 = GameObject.FindWithTag ("Criminal3");
		MajicPoint = GameObject.FindWithTag ("Majic");
		MajicPoint1 = GameObject.FindWithTag ("Majic1");
		MajicPoint2 = GameObject.FindWithTag ("Majic2");
		MajicPoint3 = GameObject.FindWithTag ("Majic3");
		AudianceSet = GameObject.FindWithTag("SetAudiance");
		PoliceCar = GameObject.FindWithTag ("PoliceCar");
		PoliceCar1 = GameObject.FindWithTag ("PoliceCar1");
		PoliceCar2 = GameObject.FindWithTag ("PoliceCar2");
		PlayerPrefs.SetString ("AudianceDropped", "False");
		PlayerPrefs.SetString ("AudianceDropped1", "False");
		MainCamera = GameObject.FindWithTag ("MainCamera");
		Criminal.SetActive (true);
		Criminal1.SetActive (false);
		Criminal2.SetActive (false);
		Criminal3.SetActive (false);
		AudianceSet.SetActive (false);
		MajicPoint.SetActive (true);
		MajicPoint1.SetActive (false);
		MajicPoint2.SetActive (false);
		MajicPoint3.SetActive (false);
		PlayerPrefs.SetInt ("Counter", 0);
		Navigator = GameObject.FindWithTag ("Navigator");
		Navigator.SetActive (true);
		PoliceCar.SetActive (true);
		PoliceCar1.SetActive (false);
		PoliceCar2.SetActive (false);
	}

	// Update is called once per frame
	void Update () {
	}
	void OnCollisionEnter (Collision collision)	{
		if (collision.gameObject.tag == "Majic") {
			Camera.main.fieldOfView = 80;
			// Both calls scale 300 by smoothDeltaTime once per collision, so at 60 fps (about
			// 0.0167 s) the camera rises about 5 units and turns about 5 degrees.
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
			// Criminal2 is shown at the first drop and hidden again, together with Criminal3, at
			// the Majic2 pick-up.
			Criminal2.SetActive (true);
			PlayerPrefs.SetString("AudianceDropped", "True");
			AudianceSet.SetActive(false);
			Invoke ("DropCriminal", 1f);
			PoliceCar1.SetActive (true);
		}
		else if(collision.gameObject.tag == "Majic2"){
			Camera.main.fieldOfView = 80;
			MainCamera.transform.Translate (0, 300 * Time.smoothDeltaTime, 0);
			MainCamera.transform.Rotate (0, 300 * Time.smoothDeltaTime, 0);
			Criminal2.SetActive (false);
			Criminal3.SetActive (false);
			AudianceSet.SetActive (true);
			PoliceCar1.SetActive (false);
			Debug.Log ("In Majic2");
			Invoke ("PickCriminal1", 1f);
		}
		else if (collision.gameObject.tag == "Majic3") {
				Camera.main.fieldOfView = 80;
				MainCamera.transform.Translate (0, 300 * Time.smoothDeltaTime, 0);
				MainCamera.transform.Rotate (0, 300 * Time.smoothDeltaTime, 0);
				Criminal3.SetActive (true);
				PlayerPrefs.SetString ("AudianceDropped1", "True");
				AudianceSet.SetActive (false);
				Invoke ("DropCriminal1", 1f);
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
		MajicPoint2.SetActive (true);
	}
	void PickCriminal1(){
		Camera.main.fieldOfView = 40;
		// Counter 3 marks the second pick-up; this runs one second after the Majic2 collision.
		PlayerPrefs.SetInt ("Counter", 3);
		MajicPoint2.SetActive (false);
		MajicPoint3.SetActive (true);
		PoliceCar2.SetActive (true);
	}	
	void DropCriminal1(){
		Camera.main.fieldOfView = 40;
		PlayerPrefs.SetInt ("Counter", 4);
		// No further trigger is enabled here, so this is the last stage.
		MajicPoint3.SetActive (false);
		Navigator.SetActive (false);
	}
}
