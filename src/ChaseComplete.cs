/*
 * Each frame measures the distance from this object to the object tagged ChaseCar, and once it is
 * under 5 units, sets static flags that stop the tyres rotating and activate the final point.
 */
using UnityEngine;

public class ChaseComplete : MonoBehaviour {
    private LabelsScipt6 labelScript;
    private float distance;
    private GameObject carToChase;
    private RotatingTyres rotateTyres;
    private GameObject[] tyres;
    private int counter;
    private void Start() {
        counter = 0;
        carToChase = GameObject.FindGameObjectWithTag("ChaseCar");
        rotateTyres = FindObjectOfType(typeof(RotatingTyres)) as RotatingTyres;
        labelScript = FindObjectOfType(typeof(LabelsScipt6)) as LabelsScipt6;
        rotateTyres.enabled = false;
    }

    private void Update() {
        distance = Vector3.Distance(carToChase.transform.position, transform.position);
        // There is no latch, so both flags are rewritten every frame while the cars stay in range.
        if (distance < 5f) {
            RotatingTyres.startRotating = false;
            LabelsScipt6.activateFinalPoint = true;
        }
    }

    private void OnTriggerStay(Collider other) {

    }
}
