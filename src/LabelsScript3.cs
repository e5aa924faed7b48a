/*
 * Draws one mission instruction label per GUI call and tracks a two-phase mission in oneTime.
 * Start must run first, since OnGUI reads the tagged objects it looks up. Phase one measures from
 * the Enemy-tagged object to magicEffect. When that object is close, waitMafia is false and
 * makeChild is clear, it shows the destination marker, stores Counter=1 in PlayerPrefs and enters
 * phase two. Phase two measures to that marker and sets GUIManager.missionComplete on arrival.
 */
using UnityEngine;

public class LabelsScript3 : MonoBehaviour {
	private EnteringCollider enteringCollider;
	public GameObject magicEffect;
	private GameObject player;
	private float distance;
	private GameObject magicEffectDist;
	private GameObject bag;
	/// <summary>
	/// True while the first phase runs; the second-phase completion sets it back to true.
	/// </summary>
	private bool oneTime;
	private GameObject playerBag;
	public AudioClip swear;
	private GameObject mafia;
	public GameObject gunPlayer;
	private GameObject audioEffects;
	public GUIStyle guiStyle;
	public GameObject kidnappedMafia;
	private EnteringCollider entering;
	public GameObject surrender;
	private GameObject cameraComplete;
	public GameObject lightOff;
	private MovementScript movement;
	public GameObject finalPointMafia;
	/// <summary>
	/// Start sets this true, and while it stays true the first phase cannot advance.
	/// </summary>
	public bool waitMafia;


	// Use this for initialization
	void Start () {
		oneTime=true;
		mafia=GameObject.FindGameObjectWithTag("Kidnap");
		surrender=GameObject.FindGameObjectWithTag("Surrender");
		mafia.SetActive(true);
		enteringCollider=FindObjectOfType(typeof(EnteringCollider)) as EnteringCollider;
		// Every distance in OnGUI is measured from this Enemy-tagged object.
		player=GameObject.FindGameObjectWithTag("Enemy");
		entering=FindObjectOfType(typeof(EnteringCollider)) as EnteringCollider;
		magicEffectDist=GameObject.FindGameObjectWithTag("MagicEffectDest");
		movement=FindObjectOfType(typeof(MovementScript)) as MovementScript;
		magicEffectDist.SetActive(false);
		oneTime=true;
		this.audioEffects=GameObject.FindGameObjectWithTag("MafiaCamera");
		waitMafia=true;
	}
	
	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// Turns off the gun and camera objects, tells EnteringCollider the level is complete and
	/// switches lightOff on.
	/// </summary>
	void LevelComplete()
	{
		gunPlayer.SetActive(false);
		cameraComplete.SetActive(false);
		entering.Level2Complete();
		lightOff.SetActive(true);
	}

	void OnGUI() {
		float  distance2=Vector3.Distance(magicEffect.transform.position,mafia.transform.position);
		guiStyle.fontSize=50;
		guiStyle.normal.textColor=Color.white;
		if (oneTime) {
			distance=Vector3.Distance(magicEffect.transform.position,player.transform.position);
			// Example: with waitMafia false, makeChild clear and distance 8, the phase advances;
			// at distance 12 it does not, and the "Wait here" label is shown instead.
			if(!waitMafia && !enteringCollider.makeChild &&distance<10.0f)
			{
				magicEffect.SetActive(false);
				magicEffectDist.SetActive(true);
				PlayerPrefs.SetInt("Counter",1);
				Debug.Log("Distance<<<<<<<2");
				oneTime=false;
			}

			// Labels depend on two bands: over 30 units picks a far label by makeChild, otherwise
			// a near label by makeChild.
			if(distance>30.0f)
			{
				if(enteringCollider.makeChild)
				{
					GUI.Label(new Rect(Screen.width*0.27f,Screen.height*0.15f,Screen.width*0.3f,Screen.height*0.1f), "Get into the Car and Move\nthe Kidnapped Guy to the Target",guiStyle);
				}
				else
				{
					GUI.Label(new Rect(Screen.width*0.36f,Screen.height*0.15f,Screen.width*0.3f,Screen.height*0.1f), "Move to the target!\nBeware Of the Cops",guiStyle);
				}
			}
			else if(!enteringCollider.makeChild)
			{
				GUI.Label(new Rect(Screen.width*0.23f,Screen.height*0.15f,Screen.width*0.3f,Screen.height*0.1f), "Wait here for the Gangsters to Come",guiStyle);
			}
			else
			{
				GUI.Label(new Rect(Screen.width*0.42f,Screen.height*0.15f,Screen.width*0.3f,Screen.height*0.1f), "Get to The Car",guiStyle);
			}
		}else
		{
			distance=Vector3.Distance(magicEffectDist.transform.position,player.transform.position);
			if(!enteringCollider.makeChild)
			{
				// Inside 13 units with makeChild clear, the mission is marked complete and oneTime
				// returns to true, so later GUI calls take the first branch again.
				if(distance<13.0f)
				{
					magicEffectDist.SetActive(true);
					oneTime=true;
					GUIManager.missionComplete=true;
					Debug.Log("Distance<<<<<<<2");

				}
			}else
			{
				magicEffectDist.SetActive(true);
			}

			if(distance>30.0f)
			{
				if(enteringCollider.makeChild)
				{
					GUI.Label(new Rect(Screen.width*0.43f,Screen.height*0.15f,Screen.width*0.3f,Screen.height*0.1f), "Go to the Car",guiStyle);
				}
				else
				{
					GUI.Label(new Rect(Screen.width*0.27f,Screen.height*0.15f,Screen.width*0.3f,Screen.height*0.1f), "Move Back to Your Place\nCops are Searching for You!!",guiStyle);
				}
			}
			else if(!enteringCollider.makeChild)
			{
				if(distance<5.0f)
				{
					GUIManager.missionComplete=true;
				}
				GUI.Label(new Rect(Screen.width*0.3f,Screen.height*0.15f,Screen.width*0.3f,Screen.height*0.1f), "Move the Car towards the target",guiStyle);
			}
			else
			{
				GUI.Label(new Rect(Screen.width*0.42f,Screen.height*0.15f,Screen.width*0.3f,Screen.height*0.1f), "Get Into The Car",guiStyle);
			}
		}
	}
}
