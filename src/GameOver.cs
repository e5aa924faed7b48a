using UnityEngine;

public class GameOver : MonoBehaviour {
	

	// Use this for initialization
	void Start () 
	{
		Debug.Log ("In the Start");
		// Raises the shared game-over flag three seconds after this object starts.
		Invoke ("GameIsOver",3.0f);
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	
	void GameIsOver()
	{
		Debug.Log ("Invoke is Called");
		GUIManager.gameOver = true;
	}
}
