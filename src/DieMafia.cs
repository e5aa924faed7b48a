/*
 * Ends the game when the object tagged CarFront comes within 2 units of this one. It spawns the
 * mafia prefab at this object's position, disables the LabelsScript2 component, deactivates itself
 * and sets GUIManager.gameOver after 3 seconds. The spawned copy is destroyed after 6 seconds.
 * OnGUI draws a red game-over label only while oneTime is false.
 */
using UnityEngine;

public class DieMafia : MonoBehaviour {
	public GameObject mafia;
	private GameObject player;
	private float distance;
	private bool oneTime;
	private Color color;
	private LabelsScript2 labels;
	public GUIStyle guiStyle;

	// Use this for initialization
	void Start () {
		oneTime = true;
		player = GameObject.FindGameObjectWithTag ("CarFront");
		color = Color.white;
		labels = FindObjectOfType(typeof(LabelsScript2)) as LabelsScript2;
	}
	void GameOver(){
		GUIManager.gameOver=true;
	}
	// Update is called once per frame
	void Update () {
		if(oneTime){
			distance = Vector3.Distance (player.gameObject.transform.position, gameObject.transform.position);
			if(distance<2f){
				// The copy is spawned at this object's pose before the original is switched off.
				GameObject tempMafia=(GameObject)Instantiate(mafia,gameObject.transform.position,transform.rotation);
				labels.enabled=false;
				Invoke("GameOver",3f);
				gameObject.SetActive(false);
				Destroy(tempMafia,6f);
			}
		}
	}
	void OnGUI(){
		if (!oneTime) {

						GUI.color = Color.red;
						guiStyle.fontSize = 50;
			
						// Lerp(1, 0, t) is 1 - t with t clamped to 0..1; at 60 fps t is about
						// 0.167, so f is about 0.83. Because t is not accumulated, the alpha
						// depends only on the current frame time.
						float f = Mathf.Lerp (1, 0, Time.deltaTime * 10);
						Debug.Log (f);
						// The red components are divided by 255f because Color expects values in
						// the 0..1 range.
						GUI.color = new Color (95 / 255f, 11 / 255f, 11 / 255f, f);
						GUI.Label (new Rect (Screen.width * 0.2f, Screen.height * 0.4f, Screen.width * 0.3f, Screen.height * 0.3f), "U killed the man!! GameOver", guiStyle);
				}
	}
}
