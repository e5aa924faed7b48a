/*
 * Drifts the object along its local axes each frame, without rotation.
 */
using UnityEngine;

public class Coinmovement2 : MonoBehaviour {
    void Start() {
    }

    void Update() {
        transform.Translate(2.0f * Time.deltaTime, 2.0f * Time.deltaTime, -2.0f * Time.deltaTime);
    }
}
