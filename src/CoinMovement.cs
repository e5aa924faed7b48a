/*
 * Spawns coin prefabs at CoinsPosition while a PlayerPrefs "AudianceDropped" flag reads "True".
 * Each flag spawns coins only during its own first 2 seconds, and every coin is destroyed after 3
 * seconds.
 */
using UnityEngine;
public class CoinMovement : MonoBehaviour {
    public GameObject CoinsPrefab;
    public GameObject CoinsPosition;
    private float time;
    private float time1;
    private float time2;
    private float time3;
    void Start() {
        time = 0f;
        time1 = 0f;
        time2 = 0f;
        time3 = 0f;
    }

    void Update() {
        if (PlayerPrefs.GetString("AudianceDropped") == "True") {
            // The timer keeps growing past 2 seconds while the flag stays True, so the burst does
            // not repeat.
            time += Time.deltaTime;
            if (time <= 2f) {
                // Coins spawn only on frames divisible by 15. At 60 fps, the 120 frames in 2
                // seconds give about 8 coins.
                if (Time.frameCount % 15 == 0) {
                    InstantiateCoins();
                }
            }
        }
        if (PlayerPrefs.GetString("AudianceDropped1") == "True") {
            time1 += Time.deltaTime;
            if (time1 <= 2f) {
                if (Time.frameCount % 15 == 0) {
                    InstantiateCoins();
                }
            }
        }
        if (PlayerPrefs.GetString("AudianceDropped2") == "True") {
            time2 += Time.deltaTime;
            if (time2 <= 2f) {
                if (Time.frameCount % 15 == 0) {
                    InstantiateCoins();
                }
            }
        }
    }
    void InstantiateCoins() {
        GameObject go = (GameObject)Instantiate(CoinsPrefab, CoinsPosition.transform.position, Quaternion.identity);
        Destroy(go, 3f);
    }
}
