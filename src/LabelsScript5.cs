/*
 * Runs a timed bomb mission from OnGUI, with Update turning an expired visible timer into
 * GUIManager.gameOver. Phase one ends when makeChild is set and the Enemy-tagged player is within
 * 2.6 units of magicEffect. At that point the timer is hidden and a planting animation and
 * rotating camera play for three seconds. Then RecoverPlayer and RecoverNavigator chain through
 * Invoke to set off the blast. activateFinalPoint, set by the blast, opens the destination phase,
 * where arrival marks the mission complete and schedules LevelComplete.
 */
using UnityEngine;

public class LabelsScript5 : MonoBehaviour {
	private EnteringCollider enteringCollider;
	public GameObject magicEffect;
	private GameObject player;
	private float distance;
	private GameObject magicEffectDist;
	public AudioClip blastSound;
	private bool oneTime;
	public AudioClip swear;
	public GameObject mafia;
	private GameObject audioEffects;
	public GUIStyle guiStyle;
	private EnteringCollider entering;
	private GameObject cameraComplete;
	public GameObject blast;
	public GameObject smoke;
	private MovementScript movement;
	private GameObject policeCarFront;
	public GameObject timerClass;
	private TimerClass timerCheck;
	private bool activateFinalPoint;
	public GameObject navigator;
	private GameObject playerCar;
	private InstantiatePoliceCar instantiateCar;
	private Busted bustedPlayer;
	public GameObject CameraRotate;
	public GameObject playerAnimate;
	public GameObject bombPlantingPoint;
	/// <summary>
	/// Distance from mafia to magicEffect, refreshed on each GUI call before game over and read
	/// when the blast goes off.
	/// </summary>
	private float distance4;
	public GameObject MafiaRagdoll;
	private DieScript dieMafia;
	public GameObject mainCamera;


	// Use this for initialization
	void Start () {
		oneTime=true;
		dieMafia=FindObjectOfType(typeof(DieScript)) as DieScript;
		activateFinalPoint=false;
		blast.SetActive(false);
		smoke.SetActive(false);
		playerCar=GameObject.FindGameObjectWithTag("Player");
		timerClass.SetActive(true);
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

	/// <summary>
	/// Switches the shake off on the camera chosen by the same makeChild test that RecoverNavigator
	/// uses.
	/// </summary>
	void StopShaking()
	{
		if(enteringCollider.makeChild)
		{
			this.audioEffects.GetComponent<CameraShake>().enabled=false;
		}else
		{
			mainCamera.GetComponent<CameraShake>().enabled=false;
		}
	}

	/// <summary>
	/// Runs ten seconds after RecoverPlayer, so thirteen seconds after the bomb is planted; the
	/// shake ends two seconds later via StopShaking.
	/// </summary>
	void RecoverNavigator()
	{
		activateFinalPoint=true;
		// Plays through the AudioSource on this object at full volume.
		this.audio.PlayOneShot(this.blastSound,1.0f);
		smoke.SetActive(true);
		blast.SetActive(true);
		if(enteringCollider.makeChild)
		{
			this.audioEffects.GetComponent<CameraShake>().enabled=true;
		}else
		{
			mainCamera.GetComponent<CameraShake>().enabled=true;
		}
		Invoke("StopShaking",2);
		// Example: with mafia 12 units from magicEffect, it is inside the 15-unit radius and
		// DiePlayer is called; at 20 units nothing happens.
		if(distance4<15.0f)	
		{
			dieMafia.DiePlayer();
		}
	}

	/// <summary>
	/// Puts mafia back at the bomb-planting point's position and rotation, once the three-second
	/// planting clones are destroyed.
	/// </summary>
	void RecoverPlayer()
	{
		mafia.SetActive(true);
		mafia.transform.position=bombPlantingPoint.transform.position;
		mafia.transform.rotation=bombPlantingPoint.transform.rotation;
		Invoke("RecoverNavigator",10.0f);
	}

	// Update is called once per frame
	void Update () {

		// The timer only counts toward game over while its object is active; phase one hides it on
		// planting, so a countdown that ends afterwards has no effect here.
		if(timerClass.activeInHierarchy &&timerClass.GetComponent<TimerClass>().timer<0)
		{
			GUIManager.gameOver=true;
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
		if(!DieScript.gameOver)
		{
			distance4=Vector3.Distance(magicEffect.transform.position,mafia.transform.position);
			guiStyle.fontSize=50;
			guiStyle.normal.textColor=Color.white;
			if (oneTime) {
				distance=Vector3.Distance(magicEffect.transform.position,player.transform.position);
				if(enteringCollider.makeChild &&distance<2.6f)
				{
					magicEffect.SetActive(false);
					mafia.SetActive(false);
					// Both clones are destroyed after three seconds, matching the delay before
					// RecoverPlayer runs.
					GameObject animatedPlayer=(GameObject)Instantiate(playerAnimate,bombPlantingPoint.transform.position,bombPlantingPoint.transform.rotation);
					Destroy (animatedPlayer,3);
					GameObject rotatingCamera=(GameObject)Instantiate(CameraRotate,audioEffects.transform.position,audioEffects.transform.rotation);	
					Destroy (rotatingCamera,3);
					
					timerClass.SetActive(false);
					Invoke("RecoverPlayer",3.0f);
					
					navigator.SetActive(false);
					PlayerPrefs.SetInt("Counter",1);
					// Phase two shows the blast warning until RecoverNavigator sets
					// activateFinalPoint.
					oneTime=false;
				}
				
				if(distance>30.0f)
				{
					if(enteringCollider.makeChild)
					{
						GUI.Label(new Rect(Screen.width*0.18f,Screen.height*0.15f,Screen.width*0.3f,Screen.height*0.1f), "Bomb the Police Car Before it Leaves",guiStyle);
					}
					else
					{
						GUI.Label(new Rect(Screen.width*0.18f,Screen.height*0.15f,Screen.width*0.3f,Screen.height*0.1f), "Reach the Target Before Time's Up!",guiStyle);
					}
				}
				else if(!enteringCollider.makeChild)
				{
					GUI.Label(new Rect(Screen.width*0.29f,Screen.height*0.15f,Screen.width*0.3f,Screen.height*0.1f), "Get Out of the Car and\nBomb the Police's Car",guiStyle);
				}
				else
				{
					GUI.Label(new Rect(Screen.width*0.42f,Screen.height*0.15f,Screen.width*0.3f,Screen.height*0.1f), "Bomb the Truck!!",guiStyle);
				}
			}else
			{
				if(!activateFinalPoint)
				{
					GUI.Label(new Rect(Screen.width*0.22f,Screen.height*0.15f,Screen.width*0.3f,Screen.height*0.1f), "Get Out of the range of the Blast",guiStyle);
				}
				if(activateFinalPoint)
				{
					distance=Vector3.Distance(magicEffectDist.transform.position,player.transform.position);
					navigator.SetActive(true);
					MeasuringDistance.startMeasuring=false;
					magicEffectDist.SetActive(true);
					if(!enteringCollider.makeChild)
					{
						if(distance<13.0f)
						{
							// Arrival within 13 units with makeChild clear stops movement, marks
							// the mission complete and schedules LevelComplete in five seconds;
							// oneTime going true keeps this block from running again unless the
							// planting trigger fires again.
							entering.stopMovement=true;
							movement.enabled=false;
							GUIManager.missionComplete=true;
							oneTime=true;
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
							GUI.Label(new Rect(Screen.width*0.43f,Screen.height*0.15f,Screen.width*0.3f,Screen.height*0.1f), "Go to the Car",guiStyle);
						}
						else
						{
							GUI.Label(new Rect(Screen.width*0.3f,Screen.height*0.15f,Screen.width*0.3f,Screen.height*0.1f), "Move Back to Your Place",guiStyle);
						}
					}
					else if(!enteringCollider.makeChild)
					{
						if(distance<5.0f)
						{
							// Inside 5 units game time stops, after the 13-unit arrival above has
							// already run on the same call.
							Time.timeScale=0;
						}
						GUI.Label(new Rect(Screen.width*0.37f,Screen.height*0.15f,Screen.width*0.3f,Screen.height*0.1f), "Move to the Target",guiStyle);
					}
					else
					{
						GUI.Label(new Rect(Screen.width*0.37f,Screen.height*0.15f,Screen.width*0.3f,Screen.height*0.1f), "Get Into The Car",guiStyle);
					}
				}
			}
		}
	}
}
