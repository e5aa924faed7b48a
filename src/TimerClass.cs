/*
 * Counts timer down by frame time. Once it drops below zero, it sets GUIManager.gameOver, except
 * on levels named Level14, Level17 and Level21. While the game is not paused and time remains,
 * OnGUI draws the time at the top centre as minutes plus zero-padded seconds.
 */
using UnityEngine;

public class TimerClass : MonoBehaviour {

	public float timer;
	public GUIStyle guiStyle;
	private Font fontsizing;
	bool oneTime;
	public GUISkin guiSkin;
	// Use this for initialization
	void Start () {
	
		oneTime = true;
	}
	
	// Update is called once per frame
	void Update () {
	
		timer -= Time.deltaTime;

		// oneTime stays true here, so this check runs again on every frame after the timer
		// expires.
		if(timer < 0 && oneTime)
		{
			if(Application.loadedLevelName != "Level14" && Application.loadedLevelName != "Level17" && Application.loadedLevelName != "Level21")
			{
				GUIManager.gameOver = true;
			}
			else
			{
				Debug.Log("Once");
			}
		}

		
	}

	void OnGUI()
	{
		
		guiStyle.font=fontsizing;  
		guiStyle.fontSize= 50;
		guiStyle.normal.textColor = Color.white;

		// For example, timer 125.7 gives minutes = 2 and seconds = 5, drawn as "2:05".
		float minutes = Mathf.Floor (timer / 60f);
		float seconds = Mathf.Floor (timer % 60f);


		if(!GUIManager.pause && timer > 0)
		{
			// Single-digit seconds get a leading "0" and a label shifted right. For example, 65
			// seconds shows "1:" and then "05".
			if(seconds > 9)
			{
				GUI.Label (new Rect(Screen.width*0.5f,Screen.height*0.05f,Screen.width*0.5f, Screen.height*0.2f), " " + seconds.ToString (), guiStyle);
			}
			else
			{
				GUI.Label (new Rect(Screen.width*0.515f,Screen.height*0.05f,Screen.width*0.51f, Screen.height*0.2f), "0" + seconds.ToString (), guiStyle);
			}
			
			GUI.Label (new Rect(Screen.width*0.465f,Screen.height*0.05f,Screen.width*0.5f, Screen.height*0.2f), " " + minutes.ToString () + ":", guiStyle);
		}
	}
}
