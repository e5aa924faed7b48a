/*
 * Shows a one-shot blast button once the static buttonAppear flag is set. Pressing it calls
 * LabelsScript7.RecoverNavigator, plays blastSound, shows fireEffect and switches to a camera
 * spawned at cameraPoint. Depending on enteringCollider.makeChild, it hides either the MafiaCamera
 * object and MovementScript, or the main camera, the buttons and the EnableControls pref. Four
 * seconds later RecoverCamera restores the hidden side, and oneTime keeps the button from
 * returning.
 */
using UnityEngine;

public class PushingtheButton : MonoBehaviour
{
		public GameObject camera;
		private GameObject mafiaCamera;
		private GameObject carCamera;
		public static bool buttonAppear;
		public GameObject building;
		public GameObject fireEffect;
		public GameObject cameraPoint;
		private EnteringCollider enteringCollider;
		private GameObject cameraIns;
		private bool carCameraHidden;
		private MovementScript movement;
		public GameObject buttons;
		private bool oneTime;
		private LabelsScript7 labels;
		private ArrowDirection1 arrow;

		public AudioClip blastSound;
		public GUISkin Blast;

		// Use this for initialization
		
		void Start ()
		{
				buttonAppear = false;
				enteringCollider = FindObjectOfType (typeof(EnteringCollider)) as EnteringCollider;
				mafiaCamera = GameObject.FindGameObjectWithTag ("MafiaCamera");
				fireEffect.SetActive (false);
				oneTime = true;
				movement = FindObjectOfType (typeof(MovementScript)) as MovementScript;
				labels = FindObjectOfType (typeof(LabelsScript7)) as LabelsScript7;
				arrow =FindObjectOfType (typeof(ArrowDirection1)) as ArrowDirection1;
		
		}
		void Awake()
		{
				// Awake runs before Start, and tag lookup finds only active objects, so the main
				// camera is captured while still active.
				carCamera = GameObject.FindGameObjectWithTag ("MainCamera");
				

		}
		/// <summary>
		/// Also re-enables enteringCollider, which stays disabled for the 4-second blast view.
		/// </summary>
		void RecoverCamera ()
		{
				enteringCollider.enabled = true;
				Destroy (cameraIns);
				if (carCameraHidden) {

			carCamera.SetActive (true);
			buttons.SetActive(true);
						PlayerPrefs.SetInt ("EnableControls", 1);
				
				} else {
						movement.enabled = true;
						mafiaCamera.SetActive (true);
				}
		}
	
		// Update is called once per frame
		void Update ()
		{
			
		}

		void OnGUI ()
		{
				if (oneTime && buttonAppear) {
			if (GUI.Button (new Rect (Screen.width * 0.05f, Screen.height * 0.5f, Screen.width * 0.12f, Screen.height * 0.12f), string.Empty,Blast.customStyles[0])) { 
								labels.RecoverNavigator ();
								audio.PlayOneShot (blastSound, 1.0f);
								fireEffect.SetActive (true);
								if (enteringCollider.makeChild) {
										mafiaCamera.SetActive (false);
					// carCameraHidden records which camera was hidden, so RecoverCamera restores the
					// same one.
					carCameraHidden = false;
										movement.enabled = false;
								} else {
					carCamera.SetActive(false);
					carCameraHidden = true;
										buttons.SetActive(false);
					PlayerPrefs.SetInt ("EnableControls", 0);
								}
								enteringCollider.enabled = false;
				// The spawned camera is kept in cameraIns so that RecoverCamera can destroy it.
				cameraIns=Instantiate(camera,cameraPoint.transform.position,cameraPoint.transform.rotation) as GameObject;
								Invoke ("RecoverCamera", 4.0f);
								oneTime = false;
				}
		}
		}

}
