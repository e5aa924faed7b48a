/*
 * A menu that cycles through three tracks and shows the selected track's picture, the player's
 * cash and, for a locked track, its price. Update reads the music volume, the cash and the
 * "Highway" and "Street" purchase flags from PlayerPrefs every frame. From these it sets
 * TrackLocked and TrackPrice for the current index, which OnGUI then uses. Track 0 is always
 * unlocked, track 1 costs 500 and track 2 costs 1000. Buying a track deducts its price and saves
 * the flag. Playing a track writes "Laps" and "Tracks" and loads a scene.
 */
using UnityEngine;

public class TrackSelection : MonoBehaviour {
	
	public Texture[] track;
	public int tracks;

	public GUISkin skin;

	public Texture TrackBase;

	public GUIStyle TrackFont;
	public GUIStyle Pricefont;

	/// <summary>
	/// TrackPrice is set only for tracks 1 and 2; on track 0 it keeps its old value, but it is read
	/// only while a track is locked.
	/// </summary>
	public int TrackPrice, WinCash, AvailCash, Renew;
	bool TrackLocked;
	int Track1Bought,Track2Bought;

	// Use this for initialization
	void Start () {

		audio.volume = PlayerPrefs.GetFloat("MusicVol");

		tracks = 0;

		TrackFont.normal.textColor = Color.white;
		TrackFont.fontSize = (int)(Screen.width * 0.05f);

		Pricefont.normal.textColor = Color.white;
		Pricefont.fontSize = (int)(Screen.width * 0.035f);
	
	}
	
	// Update is called once per frame
	void Update () {

		audio.volume = PlayerPrefs.GetFloat("MusicVol");

		 AvailCash = PlayerPrefs.GetInt("AvailCash");
		 Track1Bought = PlayerPrefs.GetInt("Highway");
		 Track2Bought = PlayerPrefs.GetInt("Street");

		if(tracks == 0)
		{
			TrackLocked = false;
		}
		else if(tracks == 1)
		{
			TrackPrice = 500;
			if(Track1Bought == 1)
			{
				TrackLocked = false;
			}
			else
			{
				TrackLocked = true;
			}
		}
		else if(tracks == 2)
		{
			TrackPrice = 1000;
			if(Track2Bought == 1)
			{
				TrackLocked = false;
			}
			else
			{
				TrackLocked = true;
			}
		}
	}

	void OnGUI ()
	{

		GUI.skin = skin;

		GUI.DrawTexture(new Rect(Screen.width * 0.2f,Screen.height * 0.27f, Screen.width * 0.6f, Screen.height * 0.483f),track[tracks]);	

		if(TrackLocked)
		{
			GUI.Label(new Rect(Screen.width * 0.7f,Screen.height * 0.19f, Screen.width * 0.4f, Screen.height * 0.3f),"$" + TrackPrice, Pricefont);
		}

		GUI.Label(new Rect(Screen.width * 0.3f,Screen.height * 0.19f, Screen.width * 0.4f, Screen.height * 0.3f),"$" + AvailCash, Pricefont);
		
		if(GUI.Button(new Rect(Screen.width * 0.57f, Screen.height * 0.783f, Screen.width * 0.12f, Screen.height * 0.1f),string.Empty,skin.customStyles[10]))
		{
			// Goes back to the scene whose index is one below the current one.
			Application.LoadLevel(Application.loadedLevel-1);
		}



		// The arrows wrap around: left from 0 goes to 2, and right from 2 goes to 0, so track
		// needs at least three textures.
		if(GUI.Button(new Rect(Screen.width * 0.18f,Screen.height * 0.78f, Screen.width * 0.1f, Screen.height * 0.1f),string.Empty,skin.customStyles[6]))
		{
			// TrackLocked is recomputed only in the next Update, so for the rest of this frame the
			// buttons below still use the previous track's lock state.
			tracks--;

			if(tracks < 0)
			{
				tracks = 2;
			}
		}

		if(GUI.Button(new Rect(Screen.width * 0.71f,Screen.height * 0.78f, Screen.width * 0.1f, Screen.height * 0.1f),string.Empty,skin.customStyles[5]))
		{
			tracks ++;

			if(tracks > 2)
			{
				tracks = 0;
			}
		}

		if(TrackLocked)
		{
			// The +1 makes this "at least the price", so cash of exactly 500 can buy track 1 and
			// leaves 0.
			if((PlayerPrefs.GetInt("AvailCash") + 1) > TrackPrice)
			{
				if(GUI.Button(new Rect(Screen.width * 0.43f, Screen.height * 0.783f, Screen.width * 0.13f, Screen.height * 0.1f),string.Empty,skin.customStyles[4]))
				{
					if(tracks == 1)
					{
						// AvailCash was reloaded from PlayerPrefs this frame, so saving it stores
						// the new balance; the next Update then reads the flag as 1 and unlocks
						// the track.
						AvailCash -= TrackPrice;
						PlayerPrefs.SetInt("Highway",1);
						PlayerPrefs.SetInt("AvailCash",AvailCash);
					}
					else if(tracks == 2)
					{
						AvailCash -= TrackPrice;
						PlayerPrefs.SetInt("Street",1);
						PlayerPrefs.SetInt("AvailCash",AvailCash);
					}
				}
			}
			else
			{
				// Without enough cash, this button shows a different style and does nothing.
				if(GUI.Button(new Rect(Screen.width * 0.43f, Screen.height * 0.783f, Screen.width * 0.13f, Screen.height * 0.1f),string.Empty,skin.customStyles[3]))
				{
					
				}
			}
		}
		else
		{
			if(GUI.Button(new Rect(Screen.width * 0.43f, Screen.height * 0.783f, Screen.width * 0.13f, Screen.height * 0.1f),string.Empty,skin.customStyles[2]))
			{
				// Track 0 loads scene 4 with Tracks 1 and Laps 1, track 1 loads scene 3 with
				// Tracks 2, and track 2 loads scene 5 with Tracks 3, the last two with Laps 0.
				// LoadLevel does not return early from this method, so prefs written after it are
				// still set.
				if(tracks == 0)
				{
					PlayerPrefs.SetInt("Laps",1);
					Application.LoadLevel(4);
					PlayerPrefs.SetInt("Tracks",1);
				}
				else if(tracks == 1)
				{
					Application.LoadLevel(3);
					PlayerPrefs.SetInt("Laps",0);
					PlayerPrefs.SetInt("Tracks",2);
				}
				else if(tracks == 2)
				{
					Application.LoadLevel(5);
					PlayerPrefs.SetInt("Laps",0);
					PlayerPrefs.SetInt("Tracks",3);
				}
			}
		}
	}
}
