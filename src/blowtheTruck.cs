/*
 * Gives the player an on-screen detonate button and judges where the truck tagged Truck was blown.
 * Update tracks the distance to the truck, and OnGUI draws the button while the static showButton
 * is true. A press shakes the camera briefly, halts the truck's spline movement and lights the
 * fire; beyond 80 units it counts as failure, otherwise as mission complete.
 */
using UnityEngine;

public class blowtheTruck : MonoBehaviour
{
    private GameObject truck;
    private float distance;
    public GUIStyle guiStyle;
    private bool blowIt;
    private EnteringCollider entering;  
    private bool gameOver;
    public GameObject smoke;
    public GameObject fire;
    private bool missionComplete;
    public static bool showButton;
    public AudioClip blast;
    private GameObject mainCamera;
    private LabelsScript9 labels;
    private bool shake;
    private blastSound blastSC;
    public GUISkin blastSkin;

	void Start ()
    {
        // These lookups run once, so the truck, labels and collider script must exist when the
        // scene starts.
        truck = GameObject.FindGameObjectWithTag("Truck");
        labels = FindObjectOfType(typeof(LabelsScript9)) as LabelsScript9;
        blowIt = false;
        entering = FindObjectOfType(typeof(EnteringCollider)) as EnteringCollider;
        gameOver = false;
        missionComplete = false;
        // Static, so it is shared; the button stays hidden until some code sets it true.
        showButton = false;
        shake = true;
        fire.SetActive(false);

	}
    /// <summary>
    /// Awake runs before Start, so the camera and blast sound script are found before the rest of
    /// setup.
    /// </summary>
    void Awake()
    {
        blastSC = FindObjectOfType(typeof(blastSound)) as blastSound;
        mainCamera = GameObject.FindGameObjectWithTag("MainCamera");
    }
    /// <summary>
    /// Invoked two seconds after a press to switch the shake off again.
    /// </summary>
    void Shaking()
    {
        mainCamera.GetComponent<CameraShake>().enabled = false;
    }
	
	void Update ()
    {
       distance = Vector3.Distance(transform.position, truck.transform.position);
	}

    void GameOver()
    {
        GUIManager.gameOver = true;
    }

    void LevelComplete()
    {
        GUIManager.missionComplete = true;
    }
     
    void OnGUI()
    {
        guiStyle.fontSize = 50;
        if (showButton)
        {
            if (GUI.Button(new Rect(Screen.width*.05f, Screen.height*.5f, Screen.width * .12f, Screen.height * .12f), string.Empty, blastSkin.customStyles[0]))
            {
                    // Example: 95 units away takes the failure branch; 60 units takes the success
                    // branch.
                    if (distance > 80)
                    {
                        mainCamera.GetComponent<CameraShake>().enabled = true;
                        Invoke("Shaking",2f);
                        // Failure path: hides the level labels and enables the blast sound script
                        // instead of playing the clip here.
                        labels.enabled = false;
                        blastSC.enabled = true;
                        truck.GetComponent<SplineController>().enabled = false;
                        truck.GetComponent<SplineInterpolator>().enabled = false;
                        entering.enabled = false;                     
                        fire.SetActive(true);
                        showButton = false;
                        gameOver = true;
                        // The local label shows at once; GUIManager's flag is set four seconds
                        // later.
                        Invoke("GameOver", 4f);
                    }
                    else
                    {
                        mainCamera.GetComponent<CameraShake>().enabled = true;
                        Invoke("Shaking", 2f);                      
                        // Success path: persists Counter as 2 and raises LabelsScript9's static
                        // final-point flag.
                        PlayerPrefs.SetInt("Counter", 2);
                        LabelsScript9.activateFinalPoint = true;
                        truck.GetComponent<SplineController>().enabled = false;
                        truck.GetComponent<SplineInterpolator>().enabled = false;
                        entering.enabled = false;
                        audio.PlayOneShot(blast, 1f);                    
                        fire.SetActive(true);
                        showButton = false;
                        missionComplete = true;
                    }
               
            }
        }
        // The result labels stay drawn after the press has hidden the button.
        if (gameOver)
        {
            GUI.Label(new Rect(Screen.width * .15f, Screen.height * .15f, Screen.width * .3f, Screen.height * .1f), "You've blown the truck in the wrong Place", guiStyle);
        }
        if (missionComplete)
        {
            GUI.Label(new Rect(Screen.width * .42f, Screen.height * .15f, Screen.width * .3f, Screen.height * .1f), "Mission Complete!!", guiStyle);
        }
        
    }
}
