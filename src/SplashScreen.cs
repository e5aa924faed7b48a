using UnityEngine;

public class SplashScreen : MonoBehaviour {
	
	public Texture splashScreen;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnGUI()
	{
		GUI.DrawTexture(new Rect(Screen.width * 0, 0,Screen.width,Screen.height), splashScreen);	
		
		// Any key or touch leaves the splash for scene 1.
		if(Input.anyKey)
		{
			Application.LoadLevel(1);
			Load();
		}
	}

	void Load()
	{
		// Large spinner stays visible while the next scene loads.
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
	}
}
