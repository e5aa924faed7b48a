/*
 * Runs a pickup and drop by collision. Touching Majic hides the criminal and shows the audience
 * set and the police car, and 1 second later Majic1 is enabled. Touching Majic1 reveals Criminal1
 * and sets the coin flag, and 1 second later the point and the navigator are hidden. Start finds
 * every tagged object before deactivating any, because FindWithTag only returns active objects.
 */
using UnityEngine;

public class CriminalPick : MonoBehaviour {
    GameObject Criminal, Criminal1, AudianceSet, MajicPoint, MajicPoint1, MainCamera, Navigator, PoliceCar;
    void Start() {
        Criminal = GameObject.FindWithTag("Criminal");
        Criminal1 = GameObject.FindWithTag("Criminal1");
        MajicPoint = GameObject.FindWithTag("Majic");
        MajicPoint1 = GameObject.FindWithTag("Majic1");
        AudianceSet = GameObject.FindWithTag("SetAudiance");
        PoliceCar = GameObject.FindWithTag("PoliceCar");
        // Resets the flag CoinMovement polls, since PlayerPrefs keeps the value saved by an
        // earlier run.
        PlayerPrefs.SetString("AudianceDropped", "False");
        MainCamera = GameObject.FindWithTag("MainCamera");

        Criminal.SetActive(true);
        Criminal1.SetActive(false);
        AudianceSet.SetActive(false);
        MajicPoint.SetActive(true);
        MajicPoint1.SetActive(false);
        PlayerPrefs.SetInt("Counter", 0);
        PoliceCar.SetActive(false);
        Navigator = GameObject.FindWithTag("Navigator");
        Navigator.SetActive(true);
    }
    void Update() {
    }

    private void OnCollisionEnter(Collision collision) {

        if (collision.gameObject.tag == "Majic") {
            // Widens the view to 80 for the 1-second transition, and the invoked method sets it
            // back to 40. The camera moves once, by 300 times one smoothed frame delta, which is
            // about 5 units at 60 fps.
            Camera.main.fieldOfView = 80;
            MainCamera.transform.Translate(0f, 300 * Time.smoothDeltaTime, 0f);   //y
            MainCamera.transform.Rotate(0f, 300 * Time.smoothDeltaTime, 0f);
            Criminal.SetActive(false);
            AudianceSet.SetActive(true);
            Invoke("PickCriminal", 1f);
            PoliceCar.SetActive(true);
        }
        else if (collision.gameObject.tag == "Majic1") {
            Camera.main.fieldOfView = 80;
            MainCamera.transform.Translate(0f, 300 * Time.smoothDeltaTime, 0f);   //y
            MainCamera.transform.Rotate(0f, 300 * Time.smoothDeltaTime, 0f);
            Criminal1.SetActive(true);
            PlayerPrefs.SetString("AudianceDropped", "True");
            AudianceSet.SetActive(false);
            Invoke("DropCriminal", 1f);
        }
    }
    void PickCriminal() {
        Camera.main.fieldOfView = 40;
        PlayerPrefs.SetInt("Counter", 1);
        MajicPoint.SetActive(false);
        MajicPoint1.SetActive(true);
    }
    void DropCriminal() {
        Camera.main.fieldOfView = 40;
        MajicPoint1.SetActive(false);
        Navigator.SetActive(false);
    }
}
