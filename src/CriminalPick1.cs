/*
 * Extends the pickup-and-drop sequence to two criminals across four points, Majic through Majic3.
 * Each point is enabled by the method invoked 1 second after the previous point is touched. A
 * pickup hides a criminal and shows the audience set and a police car. A drop shows the dropped
 * criminal, sets an AudianceDropped flag that CoinMovement polls, and hides the car. Each delayed
 * step restores field of view 40 and writes its stage number, 1 to 4, to the Counter pref. All
 * lookups run before any deactivation, because FindWithTag only returns active objects.
 */
using UnityEngine;

public class CriminalPick1 : MonoBehaviour {
    GameObject Criminal, Criminal1, Criminal2, Criminal3, AudianceSet, MajicPoint, MajicPoint1, MajicPoint2, MajicPoint3, MainCamera, Navigator, PoliceCar, PoliceCar1;
    void Start() {
        Criminal = GameObject.FindWithTag("Criminal");
        Criminal1 = GameObject.FindWithTag("Criminal1");
        Criminal2 = GameObject.FindWithTag("Criminal2");
        Criminal3 = GameObject.FindWithTag("Criminal3");
        MajicPoint = GameObject.FindWithTag("Majic");
        MajicPoint1 = GameObject.FindWithTag("Majic1");
        MajicPoint2 = GameObject.FindWithTag("Majic2");
        MajicPoint3 = GameObject.FindWithTag("Majic3");
        AudianceSet = GameObject.FindWithTag("SetAudiance");
        PoliceCar = GameObject.FindWithTag("PoliceCar");
        PoliceCar1 = GameObject.FindWithTag("PoliceCar1");
        // Both coin flags start as False, so CoinMovement spawns nothing until a drop happens.
        PlayerPrefs.SetString("AudianceDropped", "False");
        PlayerPrefs.SetString("AudianceDropped1", "False");
        MainCamera = GameObject.FindWithTag("MainCamera");

        Criminal.SetActive(true);
        Criminal1.SetActive(false);
        Criminal2.SetActive(false);
        Criminal3.SetActive(false);
        AudianceSet.SetActive(false);
        MajicPoint.SetActive(true);
        MajicPoint1.SetActive(false);
        MajicPoint2.SetActive(false);
        MajicPoint3.SetActive(false);
        PlayerPrefs.SetInt("Counter", 0);
        PoliceCar.SetActive(false);
        PoliceCar1.SetActive(false);
        Navigator = GameObject.FindWithTag("Navigator");
        Navigator.SetActive(true);
    }
    void Update() {
    }

    private void OnCollisionEnter(Collision collision) {

        if (collision.gameObject.tag == "Majic") {
            Camera.main.fieldOfView = 80;
            // Shifts and turns the camera once, by 300 times one smoothed frame delta, which is
            // about 5 units and 5 degrees at 60 fps.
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
            // Criminal2 appears at the first drop and is hidden again when Majic2 is touched,
            // which marks the second pickup.
            Criminal2.SetActive(true);
            PlayerPrefs.SetString("AudianceDropped", "True");
            AudianceSet.SetActive(false);
            PoliceCar.SetActive(false);
            Invoke("DropCriminal", 1f);
        }
        else if (collision.gameObject.tag == "Majic2") {
            Camera.main.fieldOfView = 80;
            MainCamera.transform.Translate(0f, 300 * Time.smoothDeltaTime, 0f);   //y
            MainCamera.transform.Rotate(0f, 300 * Time.smoothDeltaTime, 0f);
            Criminal2.SetActive(false);
            AudianceSet.SetActive(true);
            PoliceCar1.SetActive(true);
            Invoke("PickCriminal1", 1f);
        }
        else if (collision.gameObject.tag == "Majic3") {
            Camera.main.fieldOfView = 80;
            MainCamera.transform.Translate(0f, 300 * Time.smoothDeltaTime, 0f);   //y
            MainCamera.transform.Rotate(0f, 300 * Time.smoothDeltaTime, 0f);
            Criminal3.SetActive(true);
            // Sets the second coin flag. CoinMovement times each flag separately, so this drop
            // gets its own 2-second burst.
            PlayerPrefs.SetString("AudianceDropped1", "True");
            AudianceSet.SetActive(false);
            PoliceCar1.SetActive(false);
            Invoke("DropCriminal1", 1f);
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
        // Counter reaches 2 here, and the final drop leaves it at 4.
        PlayerPrefs.SetInt("Counter", 2);
        MajicPoint1.SetActive(false);
        MajicPoint2.SetActive(true);
    }
    void PickCriminal1() {
        Camera.main.fieldOfView = 40;
        PlayerPrefs.SetInt("Counter", 3);
        MajicPoint2.SetActive(false);
        MajicPoint3.SetActive(true);
    }
    void DropCriminal1() {
        Camera.main.fieldOfView = 40;
        PlayerPrefs.SetInt("Counter", 4);
        MajicPoint3.SetActive(false);
        // At the final stage no further point is enabled, and the navigator is hidden.
        Navigator.SetActive(false);

    }
}
