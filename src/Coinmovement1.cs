/*
 * Drifts the object along its local axes each frame, spinning slowly about z.
 */
using UnityEngine;

public class Coinmovement1 : MonoBehaviour {
    void Start() {
    }

    void Update() {
        transform.Translate(2.0f * Time.deltaTime, 2.0f * Time.deltaTime, -2.0f * Time.deltaTime);
        transform.Rotate(0, 0, 0.5f*Time.deltaTime);
    }
}
