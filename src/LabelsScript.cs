/*
 * Guides a pick-up-and-deliver mission with on-screen labels, checking distances to the
 * Enemy-tagged object on each OnGUI call. Start finds the marker, bag and destination objects by
 * tag and hides the ones needed later. While oneTime is true, the target is the MagicEffect
 * marker. When makeChild is true and the distance drops under 15, the bag moves to the player,
 * Talking is called and oneTime turns false. The second phase repeats this against the destination
 * marker and schedules LevelComplete, which sets the GUIManager mission flag.
 */
using UnityEngine;

public class LabelsScript : MonoBehaviour
{
	EnteringCollider enteringCollider;
	GameObject magicEffect;
	
	GameObject player;
	float distance;
	GameObject magicEffectDist;
	GameObject bag;
	bool oneTime;
	GameObject playerBag;
	GameObject terroristBag;
	GameObject audioEffects;
	
	public GUIStyle guiStyle;
	public AudioClip giveBag;

	// Use this for initialization
	void Start ()
	{
		oneTime = true;
		enteringCollider = FindObjectOfType(typeof(EnteringCollider)) as EnteringCollider;
		terroristBag = GameObject.FindGameObjectWithTag ("TerroristBag");
		// Each tagged object is looked up while still active and only then hidden, since tag
		// lookup does not return inactive objects.
		terroristBag.SetActive (false);
		magicEffect = GameObject.FindGameObjectWithTag ("MagicEffect");
		player = GameObject.FindGameObjectWithTag ("Enemy");
		bag = GameObject.FindGameObjectWithTag ("Bag");
		magicEffectDist = GameObject.FindGameObjectWithTag ("MagicEffectDest");
		playerBag = GameObject.FindGameObjectWithTag ("PlayerBag");
		playerBag.SetActive(false);
		magicEffectDist.SetActive (false);
		oneTime = true;
		audioEffects = GameObject.FindGameObjectWithTag ("MafiaCamera");
	}
	
	// Update is called once per frame
	void Update ()
	{
		
		
	}
	void LevelComplete ()
	{
		GUIManager.missionComplete = true;
	}
	
	void OnGUI ()
	{
		guiStyle.fontSize = 50;
		guiStyle.normal.textColor = Color.white;
		if(!DieScript.gameOver)
		{
		if (oneTime) {
			// Both phases use the same bands: above 30 units a travel prompt and otherwise a
			// close-range prompt, each varied by makeChild.
			distance = Vector3.Distance (magicEffect.transform.position, player.transform.position);
			if (enteringCollider.makeChild && distance < 15) {
				magicEffect.SetActive (false);
				bag.SetActive (false);
				audioEffects.GetComponent<audioEffects>().Talking();
				
				PlayerPrefs.SetInt ("Counter", 1);
				playerBag.SetActive(true);
				oneTime = false;
			}
			if (distance > 30) {
				if (enteringCollider.makeChild) {
					GUI.Label (new Rect (Screen.width * 0.385f, Screen.height * 0.15f, Screen.width * 0.3f, Screen.height * 0.1f), 
					           "Get Into the Car", guiStyle);
				} else {
					GUI.Label (new Rect (Screen.width * 0.26f, Screen.height * 0.15f, Screen.width * 0.3f, Screen.height * 0.1f),
					           "Move to the target to get Drugs", guiStyle);
				}
				
				
			} else {
				if (!enteringCollider.makeChild) {
					
					GUI.Label (new Rect (Screen.width * 0.28f, Screen.height * 0.15f, Screen.width * 0.3f, Screen.height * 0.1f),
					           "Get Out of The Car and\ntake the bag from the man", guiStyle);
				} else {
					GUI.Label (new Rect (Screen.width * 0.32f, Screen.height * 0.15f, Screen.width * 0.3f, Screen.height * 0.1f),
					           "Move Towards the Man", guiStyle);
				}
			}
		}
		else{
			// With makeChild false the destination marker is switched back on every call; with it
			// true and the distance under 15, the bag is handed over.
			distance = Vector3.Distance (magicEffectDist.transform.position, player.transform.position);
			if(enteringCollider.makeChild)
				{
				if(distance<15)
					{
					
						magicEffectDist.SetActive(false);
						playerBag.SetActive(false);
						audioEffects.GetComponent<audioEffects>().Talking();
						terroristBag.SetActive(true);
						
						// Resetting oneTime sends the next GUI call back to the first-phase branch
						// while LevelComplete waits its 4 seconds.
						oneTime = true;
						Invoke("LevelComplete",4f);
					}
				}
			else
				magicEffectDist.SetActive(true);
			if (distance > 30) {
				if (enteringCollider.makeChild) {
					GUI.Label (new Rect (Screen.width * 0.34f, Screen.height * 0.15f, Screen.width * 0.3f, Screen.height * 0.1f), 
					           "Now Get into the Car", guiStyle);
				} else {
					GUI.Label (new Rect (Screen.width * 0.36f, Screen.height * 0.15f, Screen.width * 0.3f, Screen.height * 0.1f),
					           "Move to the target", guiStyle);
				}
				
				
			} else {
				if (!enteringCollider.makeChild) {
					GUI.Label (new Rect (Screen.width * 0.29f, Screen.height * 0.15f, Screen.width * 0.3f, Screen.height * 0.1f),
					           "Get Out of The Car and\nGive the bag to the Man", guiStyle);
				} else {
					GUI.Label (new Rect (Screen.width * 0.31f, Screen.height * 0.15f, Screen.width * 0.3f, Screen.height * 0.1f),
					           "Move Towards the Man", guiStyle);
				}
			}
		}
		}
	}
}
