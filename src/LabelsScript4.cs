/*
 * Runs a collect-then-escape mission through OnGUI, Update and the phase flags oneTime and
 * activateFinalPoint. Start switches the police chase off: the spawner and the MovePolice on the
 * front police car are disabled, the timer object is hidden and distance measuring is stopped.
 * Picking up the money in OnGUI switches all of these on. Update then waits for the timer to pass
 * zero, stops the chase and sets activateFinalPoint. After that, OnGUI shows the destination and,
 * on arrival, marks the mission complete and schedules LevelComplete.
 */
using UnityEngine;

public class LabelsScript4 : MonoBehaviour {
	private EnteringCollider enteringCollider;
	public GameObject magicEffect;
	private GameObject player;
	private float distance;
	private GameObject magicEffectDist;
	private bool oneTime;
	public AudioClip swear;
	private GameObject mafia;
	private GameObject audioEffects;
	public GUIStyle guiStyle;
	private EnteringCollider entering;
	private GameObject cameraComplete;
	private MovementScript movement;
	private GameObject policeCarFront;
	private GameObject timerClass;
	private TimerClass timerCheck;
	/// <summary>
	/// Set only by Update once the chase timer runs out; it unlocks the destination phase of OnGUI.
	/// </summary>
	private bool activateFinalPoint;
	public GameObject navigator;
	private GameObject playerCar;
	private InstantiatePoliceCar instantiateCar;
	private Busted bustedPlayer;



	// Use this for initialization
	void Start () {
		oneTime=true;
		MeasuringDistance.startMeasuring=false;
		activateFinalPoint=false;
		policeCarFront=GameObject.FindGameObjectWithTag("PoliceCarFront");
		instantiateCar=FindObjectOfType(typeof(InstantiatePoliceCar)) as InstantiatePoliceCar;
		instantiateCar.enabled=false;
		playerCar=GameObject.FindGameObjectWithTag("Player");
		policeCarFront.GetComponent<MovePolice>().enabled=false;
		mafia=GameObject.FindGameObjectWithTag("Enemy");
		// GameObject.Find returns only active objects, so the timer object is found before being
		// hidden and is kept in this field so it can be shown again later.
		timerClass=GameObject.Find("TimerClass");
		timerClass.SetActive(false);
		timerCheck=FindObjectOfType(typeof(TimerClass)) as TimerClass;
		enteringCollider=FindObjectOfType(typeof(EnteringCollider)) as EnteringCollider;
		player=GameObject.FindGameObjectWithTag("Enemy");
		entering=FindObjectOfType(typeof(EnteringCollider)) as EnteringCollider;
		magicEffectDist=GameObject.FindGameObjectWithTag("MagicEffectDest");
		movement=FindObjectOfType(typeof(MovementScript)) as MovementScript;
		magicEffectDist.SetActive(false);
		oneTime=true;
		this.audioEffects=GameObject.FindGameObjectWithTag("MafiaCamera");
	}
	
	// Update is called once per frame
	void Update () {
		// The activeInHierarchy guard means the countdown is ignored until phase one shows the
		// timer; for example, a timer at -0.02 while shown stops the chase on this frame.
		if(timerClass.activeInHierarchy &&timerClass.GetComponent<TimerClass>().timer<0)
		{
			MovePolice.destroying=true;
			MovePolice.startMoving=false;
			policeCarFront.GetComponent<MovePolice>().enabled=false;
			MeasuringDistance.startMeasuring=false;
			activateFinalPoint=true;
		}
	}

	void LevelComplete()
	{
		if(cameraComplete!=null)
		{
			cameraComplete.SetActive(false);
		}
		entering.Level2Complete();
	}
	
	void OnGUI() {
		// Nothing is drawn or checked once the static DieScript.gameOver is set.
		if(!DieScript.gameOver)
		{
			float  distance2=Vector3.Distance(magicEffect.transform.position,mafia.transform.position);
			guiStyle.fontSize=50;
			guiStyle.normal.textColor=Color.white;
			if (oneTime) {
				distance=Vector3.Distance(magicEffect.transform.position,player.transform.position);
				// Unlike the later arrival checks, this one needs makeChild set and a close range
				// of 2.6 units.
				if(enteringCollider.makeChild &&distance<2.6f)
				{
					magicEffect.SetActive(false);
					navigator.SetActive(false);
					timerClass.SetActive(true);
					policeCarFront.GetComponent<MovePolice>().enabled=true;
					instantiateCar.enabled=true;
					MeasuringDistance.startMeasuring=true;
					PlayerPrefs.SetInt("Counter",1);
					Debug.Log("Distance<<<<<<<2");
					oneTime=false;
				}
				
				if(distance>30.0f)
				{
					if(enteringCollider.makeChild)
					{
						GUI.Label(new Rect(Screen.width*0.2f,Screen.height*0.15f,Screen.width*0.3f,Screen.height*0.1f), "Get into the Car and Get the Money",guiStyle);
					}
					else
					{
						GUI.Label(new Rect(Screen.width*0.36f,Screen.height*0.15f,Screen.width*0.3f,Screen.height*0.1f), "Move to the target!",guiStyle);
					}
				}
				else if(!enteringCollider.makeChild)
				{
					GUI.Label(new Rect(Screen.width*0.29f,Screen.height*0.15f,Screen.width*0.3f,Screen.height*0.1f), "Get Out of the Car \nand Get the Money",guiStyle);
				}
				else
				{
					GUI.Label(new Rect(Screen.width*0.38f,Screen.height*0.15f,Screen.width*0.3f,Screen.height*0.1f), "Get The Money!!",guiStyle);
				}
			}else
			{
				if(!activateFinalPoint)
				{
					GUI.Label(new Rect(Screen.width*0.22f,Screen.height*0.15f,Screen.width*0.3f,Screen.height*0.1f), "Police is After You!! Lose them!",guiStyle);
				}
				if(activateFinalPoint)
				{
					// These lines run on every GUI call after the timer expires, so the navigator,
					// marker and spawner states are set again each time.
					distance=Vector3.Distance(magicEffectDist.transform.position,player.transform.position);
					navigator.SetActive(true);
					instantiateCar.enabled=false;
					MeasuringDistance.startMeasuring=false;
					magicEffectDist.SetActive(true);
					if(!enteringCollider.makeChild)
					{
						if(distance<13.0f)
						{
							Debug.Log("FirstCondition");
							// Arrival freezes the player's movement and marks the mission
							// complete; oneTime returns to true, so this block does not run again
							// unless the phase one trigger fires once more.
							entering.stopMovement=true;
							GUIManager.missionComplete=true;
							movement.enabled=false;
							oneTime=true;
							// LevelComplete runs five seconds later and skips cameraComplete when
							// that field is null.
							Invoke("LevelComplete",5.0f);
						}
					}else
					{
						magicEffectDist.SetActive(true);
					}
					
					if(distance>30.0f)
					{
						if(enteringCollider.makeChild)
						{
							GUI.Label(new Rect(Screen.width*0.36f,Screen.height*0.15f,Screen.width*0.3f,Screen.height*0.1f), "Go to the Car\nCops are After You",guiStyle);
						}
						else
						{
							GUI.Label(new Rect(Screen.width*0.27f,Screen.height*0.15f,Screen.width*0.3f,Screen.height*0.1f), "You've Lost all the Cops\nMove Back to Your Place",guiStyle);
						}
					}
					else if(!enteringCollider.makeChild)
					{
						if(distance<5.0f)
						{
							// Inside 5 units game time stops; on the same call, the 13-unit check
							// above has already run.
							Time.timeScale=0;
							Debug.Log("Second Condition");
						}
						GUI.Label(new Rect(Screen.width*0.3f,Screen.height*0.15f,Screen.width*0.3f,Screen.height*0.1f), "Move to the Target",guiStyle);
					}
					else
					{
						GUI.Label(new Rect(Screen.width*0.42f,Screen.height*0.15f,Screen.width*0.3f,Screen.height*0.1f), "Get Into The Car",guiStyle);
					}
				}
			}
		}
	}
}
