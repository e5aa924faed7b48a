/*
 * Runs a one-time cutscene when the Player or CarFront first stays in this trigger. It hides the
 * player camera and buttons, turns controls off through the EnableControls pref and spawns a
 * temporary camera. Five seconds later it restores the view and starts the chase car moving on its
 * spline. Awake finds the tagged objects and Start finds the components, so both are ready before
 * any trigger fires.
 */
using UnityEngine;

public class ChaseTheCar : MonoBehaviour {
    private GameObject playerCar;
    private GameObject playerCamera;
    public GameObject InsCamera;
    public GameObject buttons;
    /// <summary>
    /// OnTriggerStay fires on every physics step while objects overlap, so this latch keeps the
    /// cutscene to the first qualifying step.
    /// </summary>
    bool OneTime;
    private GameObject CarToChase;
    private LabelsScipt6 labelsScript;
    private EnteringCollider enteringCollider;
    private void Start() {
        enteringCollider = FindObjectOfType(typeof(EnteringCollider)) as EnteringCollider;
        labelsScript = FindObjectOfType(typeof(LabelsScipt6)) as LabelsScipt6;
        OneTime = true;
    }
    void Awake() {
        CarToChase = GameObject.FindGameObjectWithTag("ChaseCar");
        playerCar = GameObject.FindGameObjectWithTag("Player");
        playerCamera = GameObject.FindGameObjectWithTag("MainCamera");
    }

    void Update() {

    }

    void StartChasing() {
        RotatingTyres.startRotating = true;
        enteringCollider.enabled = true;
        Debug.Log("StartChasing");
        labelsScript.enabled = true;
        buttons.SetActive(true);
        playerCamera.SetActive(true);
        CarToChase.GetComponent<SplineController>().enabled = true;
        CarToChase.GetComponent<SplineInterpolator>().enabled = true;
        PlayerPrefs.SetInt("EnableControls", 1);
    }

    private void OnTriggerStay(Collider other) {
        if (other.gameObject.tag == "Player" || other.gameObject.tag == "CarFront") {
            if (OneTime) {
                enteringCollider.enabled = false;
                labelsScript.enabled = false;
                buttons.SetActive(false);
                GameObject go = (GameObject)Instantiate(InsCamera, playerCamera.transform.position, playerCamera.transform.rotation);
                PlayerPrefs.SetInt("EnableControls", 0);
                // The temporary camera lives for 5 seconds, the same as the Invoke delay below, so
                // it disappears as StartChasing brings back the player camera.
                Destroy(go, 5f);
                playerCamera.SetActive(false);
                Invoke("StartChasing", 5f);
                OneTime = false;
            }
        }
    }

}
