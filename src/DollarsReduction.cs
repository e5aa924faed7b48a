/*
 * On collision with an object tagged "Collision", this script plays the crash sound and shows a
 * "-5$" label that rises from mid-screen. Two seconds later, EnableCollideBool hides the label,
 * resets its position and adds 5 to counter.
 */
using UnityEngine;

public class DollarsReduction : MonoBehaviour {
	public AudioClip CrashSound;
	private float move;
	public GUISkin MenuSkin;
	private bool collidebool;
	private int counter;
	// Use this for initialization
	void Start () {
		counter = 0;
		move = 0.5f;
		collidebool = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.tag == "Collision") {
			// Each collision schedules its own call, so two hits within 2 seconds add 10 to
			// counter.
			Invoke("EnableCollideBool",2);
			collidebool=true;
			Debug.Log("The dollars reduced");
			audio.PlayOneShot(CrashSound,1f);
				}
	}

	void OnGUI()
	{
		GUI.skin = MenuSkin;
		if(collidebool==true){
			// Each OnGUI call moves move toward 0 by a fraction equal to fixedDeltaTime (0.02 by
			// default), so from 0.5 the first step gives 0.49. OnGUI can run several times per
			// frame, so the rise speed depends on the GUI event count.
			move = Mathf.Lerp(move,0f,Time.fixedDeltaTime);
			GUI.Label(new Rect(Screen.width*0.5f,Screen.height*move,0,0),"-5$",MenuSkin.customStyles[19]);
		}
	}

	void EnableCollideBool()
	{
		move = 0.5f;
		counter = counter + 5;
		collidebool = false;
		Debug.Log("The counter is "+counter);
	}
}
