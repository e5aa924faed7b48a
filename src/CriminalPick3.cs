/*
 * Moves criminals around in four stops marked by objects tagged Majic through Majic3. Each hit
 * widens the camera view to 80, nudges the camera and changes which criminals, sets and police
 * cars are shown. One second later a handler narrows the view to 40, writes the next Counter value
 * (1 to 4) and swaps the active marker for the next one. The last handler hides the Navigator.
 */
using UnityEngine;

public class CriminalPick3 : MonoBehaviour {

	private GameObject Criminal;
	private GameObject Criminal1;
	private GameObject Criminal2;
	private GameObject Criminal3;
	private GameObject AudianceSet;
	private GameObject MajicPoint;
	private GameObject MajicPoint1;
	private GameObject MajicPoint2;
	private GameObject MajicPoint3;
	GameObject MainCamera;
	GameObject Navigator;
	GameObject PoliceCar;
	GameObject PoliceCar1;
	 
	// Use this for initialization
	void Start () {
		// The tag lookups run before the SetActive(false) calls below, because
		// FindGameObjectWithTag only returns active objects. Navigator is looked up further down,
		// but it has not been hidden by then.
		Criminal = GameObject.FindGameObjectWithTag("Criminal");
		Criminal1 = GameObject.FindGameObjectWithTag("Criminal1");
		Criminal2 = GameObject.FindGameObjectWithTag("Criminal2");
		Criminal3 = GameObject.FindGameObjectWithTag("Criminal3");
		MajicPoint = GameObject.FindGameObjectWithTag("Majic");
		MajicPoint1 = GameObject.FindGameObjectWithTag("Majic1");
		MajicPoint2 = GameObject.FindGameObjectWithTag("Majic2");
		MajicPoint3 = GameObject.FindGameObjectWithTag("Majic3");
		AudianceSet = GameObject.FindGameObjectWithTag("SetAudiance");
		PoliceCar = GameObject.FindGameObjectWithTag("PoliceCar");
		PoliceCar1 = GameObject.FindGameObjectWithTag("PoliceCar1");
		PlayerPrefs.SetString("AudianceDropped","False");
		PlayerPrefs.SetString("AudianceDropped1","False");
		MainCamera = GameObject.FindGameObjectWithTag("MainCamera");
		
		Criminal.SetActive(true);
		Criminal1.SetActive(false);
		Criminal2.SetActive(false);
		Criminal3.SetActive(false);
		AudianceSet.SetActive(false);
		MajicPoint.SetActive(true);
		MajicPoint1.SetActive(false);
		MajicPoint2.SetActive(false);
		MajicPoint3.SetActive(false);
		// Counter is written at each stage but never read in this class.
		PlayerPrefs.SetInt("Counter",0);
		Navigator = GameObject.FindGameObjectWithTag("Navigator");
		Navigator.SetActive(true);
		PoliceCar.SetActive(true);
		PoliceCar1.SetActive(false);
}
	
	// Update is called once per frame
	void Update () {

		
	}
	void OnCollisionEnter(Collision collision){
		// No branch checks Counter. The order holds only because each handler hides the marker
		// just hit and shows the next one. The hit marker stays active during the 1 s delay.
		if (collision.gameObject.tag == "Majic") {
			Camera.main.fieldOfView = 80.0f;
			MainCamera.transform.Translate (0, 300 * Time.smoothDeltaTime, 0);
			MainCamera.transform.Rotate (0, 300 * Time.smoothDeltaTime, 0.0f);
			Criminal.SetActive (false);
			AudianceSet.SetActive (true);
			Invoke ("PickCriminal", 1.0f);
			PoliceCar.SetActive(false);
		} 
		else if (collision.gameObject.tag =="Majic1") {
			Camera.main.fieldOfView = 80.0f;
			MainCamera.transform.Translate (0, 300 * Time.smoothDeltaTime, 0);
			MainCamera.transform.Rotate (0, 300 * Time.smoothDeltaTime, 0.0f);
			// Both criminals appear here. Criminal2 is hidden again at the Majic2 stop, while
			// Criminal1 stays visible.
			Criminal1.SetActive(true);
			Criminal2.SetActive(true);
			PlayerPrefs.SetString("AudianceDropped","True");
			AudianceSet.SetActive(false);
			Invoke("DropCriminal",1.0f);
			PoliceCar1.SetActive(true);
		}	
		else if (collision.gameObject.tag =="Majic2") {
			Camera.main.fieldOfView = 80.0f;
			MainCamera.transform.Translate (0, 300 * Time.smoothDeltaTime, 0);
			MainCamera.transform.Rotate (0, 300 * Time.smoothDeltaTime, 0.0f);
			Criminal2.SetActive(false);
			AudianceSet.SetActive(true);
			PoliceCar1.SetActive(false);
			Invoke("PickCriminal1",1.0f);
		} 
		else if (collision.gameObject.tag == "Majic3") {
			Camera.main.fieldOfView = 80.0f;
			MainCamera.transform.Translate (0, 300 * Time.smoothDeltaTime, 0);
			MainCamera.transform.Rotate (0, 300 * Time.smoothDeltaTime, 0.0f);
			Criminal3.SetActive(true);
			PlayerPrefs.SetString("AudianceDropped1","True");
			AudianceSet.SetActive(false);
			Invoke ("DropCriminal1",1.0f);
}
	}	
	/// <summary>
	/// Runs 1 s after the Majic hit. It narrows the view to 40 and hands the active marker from
	/// Majic to Majic1.
	/// </summary>
	void PickCriminal (){
		Camera.main.fieldOfView = 40.0f;
		PlayerPrefs.SetInt("Counter",1);
		MajicPoint.SetActive(false);
		MajicPoint1.SetActive(true);

	}
	/// <summary>
	/// Sets Counter to 2 and moves the active marker on to Majic2.
	/// </summary>
	void DropCriminal() {
		Camera.main.fieldOfView = 40.0f;
		PlayerPrefs.SetInt("Counter",2);
		MajicPoint1.SetActive(false);
		MajicPoint2.SetActive(true);
	}
	void PickCriminal1() {
		Camera.main.fieldOfView = 40.0f;
		PlayerPrefs.SetInt("Counter",3);
		MajicPoint2.SetActive(false);
		MajicPoint3.SetActive(true);
	}
	/// <summary>
	/// Last stop. It sets Counter to 4 and hides Majic3 and the Navigator, which leaves no marker
	/// active.
	/// </summary>
	void DropCriminal1 () {
		Camera.main.fieldOfView = 40.0f;
		PlayerPrefs.SetInt("Counter",4);
		MajicPoint3.SetActive(false);
		Navigator.SetActive(false);
	}
}
