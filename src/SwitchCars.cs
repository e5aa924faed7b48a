/*
 * Runs the car selection screen. Update reads cash and purchase flags from PlayerPrefs each frame,
 * and it handles the left-arrow key and the touch buttons that cycle Cars through 0 to 3. It shows
 * the car for the current index and sets its stat bars, price and lock state, then writes the
 * choice to "Vehicle". OnGUI draws the specs, cash, price and stat bars, and the back, buy or
 * select buttons. A purchase changes only PlayerPrefs, so the screen unlocks the car on the next
 * Update.
 */
using UnityEngine;

public class SwitchCars : MonoBehaviour {

	/// <summary>
	/// Index of the shown car, kept in 0..3 by wrapping in both directions.
	/// </summary>
	public int Cars = 4;
	
	public bool CarLocked;
	
	public GameObject Coupe;

	public GameObject Pouche;

	public GameObject Audi;
	
	public GameObject OldCar;
	
	public GUITexture NextBtn , PreviousBtn;

	public AudioClip TapSound;

	public Texture NextHover, NextNormal, PreviousTexture, PreviousNormal, Specs, green, red, orange;

	private float i,j,k,SpeedBar, AccBar, HandlingBar;

	public GUISkin skin;

	public GUIStyle Featurefont;

	public GUIStyle Carfont;

	public GUIStyle Cashfont;

	public GUIStyle Pricefont;

	public Font fontType;

	public int WinCash;

	public int AvailCash;

	int CarPrice;

	public int DodgeBought;

	public int PorscheBought;
		
	void Start () {

		// Update reapplies this each frame, so changes to "MusicVol" made elsewhere take effect
		// here right away.
		audio.volume = PlayerPrefs.GetFloat("MusicVol");
		
		Time.timeScale = 1.0f;
		
		AudioListener.volume = 1.0f;

	
		Featurefont.font = fontType;
		// Font sizes scale with screen width. On an 800-pixel-wide screen this one is
		// (int)(800*0.025) = 20.
		Featurefont.fontSize = (int)(Screen.width * 0.025f);
		Featurefont.normal.textColor = Color.white;

		Carfont.font = fontType;
		Carfont.normal.textColor = Color.white;
		Carfont.fontSize = (int)(Screen.width * 0.03f);

		Cashfont.font = fontType;
		Cashfont.normal.textColor = Color.white;
		Cashfont.fontSize = (int)(Screen.width * 0.053f);

		Pricefont.font = fontType;
		Pricefont.normal.textColor = Color.white;
		Pricefont.fontSize = (int)(Screen.width * 0.035f);

	}
	
	void Update () {

		audio.volume = PlayerPrefs.GetFloat("MusicVol");

		// Reading these each frame picks up purchases saved by OnGUI on the frame before.
		AvailCash = PlayerPrefs.GetInt("AvailCash");

		DodgeBought = PlayerPrefs.GetInt("BoughtCoupe");

		PorscheBought = PlayerPrefs.GetInt("BoughtPorsche");

		// GetKeyDown is true only on the frame the key goes down, so each press steps back one car.
		if(Input.GetKeyDown(KeyCode.LeftArrow))
		{
			audio.PlayOneShot(TapSound);
			Cars--;
			
			// Stepping back from 0 wraps to 3.
			if(Cars < 0)
			{
				Cars = 3;
			}
		}

		// Only index 0 and index 3 set CarPrice and can be locked. Indices 1 and 2 are always
		// unlocked and keep whatever price was set last.
		if(Cars == 0)
		{
			Pouche.SetActive(true);
			
			Coupe.SetActive(false);
			
			Audi.SetActive(false);
			
			OldCar.SetActive(false);



			SpeedBar = 0.521f;
			AccBar = 0.473f;
			HandlingBar = 0.456f;
			CarPrice = 2500;

			// Index 0 unlocks from "BoughtPorsche", and index 3 unlocks from "BoughtCoupe".
			if(PorscheBought == 1)
			{
				CarLocked = false;
			}

			else
			{
				CarLocked = true;
			}
		}
		
		else if(Cars == 1)
		{
			Pouche.SetActive(false);
			
			Coupe.SetActive(true);
			
			Audi.SetActive(false);
			
			OldCar.SetActive(false);

			SpeedBar = 0.489f;

			AccBar = 0.473f;

			HandlingBar = 0.473f;

			CarLocked = false;

		}
		
		else if(Cars == 2)
		{
			Pouche.SetActive(false);
			
			Coupe.SetActive(false);
			
			Audi.SetActive(true);
			
			OldCar.SetActive(false);

			SpeedBar = 0.456f;
			AccBar = 0.456f;
			HandlingBar = 0.44f;

			CarLocked = false;
		}



		else if(Cars == 3)
		{

			Pouche.SetActive(false);
			
			Coupe.SetActive(false);
			
			Audi.SetActive(false);
			
			OldCar.SetActive(true);

			SpeedBar = 0.488f;
			AccBar = 0.472f;
			HandlingBar = 0.472f;
			CarPrice = 1000;

			if(DodgeBought == 1)
			{
				CarLocked = false;
			}

			else
			{
				CarLocked = true;
			}
		}



		foreach(Touch touch in Input.touches)
		{

			// The next button lowers Cars and the previous button raises it. Each swaps its
			// texture on touch begin and restores it on touch end.
			if (touch.phase == TouchPhase.Began && NextBtn.HitTest(touch.position) == true)
			{
				NextBtn.guiTexture.texture = NextHover;
				
				audio.PlayOneShot(TapSound,1);
				Cars--;
				
				if(Cars < 0)
				{
					Cars = 3;
				}
			}
			
			else if(touch.phase == TouchPhase.Ended && NextBtn.HitTest(touch.position) == true)
			{
				NextBtn.guiTexture.texture = NextNormal;
			}
			
			if (touch.phase == TouchPhase.Began && PreviousBtn.HitTest(touch.position) == true)
			{
				
				PreviousBtn.guiTexture.texture = PreviousTexture;
				
				audio.PlayOneShot(TapSound,1);
				Cars++;
				
				if(Cars > 3)
				{
					Cars = 0;
				}
			}
			
			else if(touch.phase == TouchPhase.Ended && PreviousBtn.HitTest(touch.position) == true)
			{
				PreviousBtn.guiTexture.texture = PreviousNormal;
				
			}
			
			
		}
		
		
		//Carselected
		PlayerPrefs.SetInt("Vehicle" , Cars);
		
		
	}






	void OnGUI()
	{
		GUI.skin = skin;


		GUI.DrawTexture(new Rect(Screen.width * 0.145f, Screen.height * 0.26f ,Screen.width * 0.4f , Screen.height * 0.15f ), Specs);

		// The price shows only while the car is locked.
		if(CarLocked == true)
		{
			//Price Font Crdit
			GUI.Label(new Rect(Screen.width * 0.7f , Screen.height* 0.19f , Screen.width * 0.4f , Screen.height * 0.3f) ,"$" + CarPrice, Pricefont);
			
		}

		GUI.Label(new Rect(Screen.width * 0.3f , Screen.height* 0.19f , Screen.width * 0.4f , Screen.height * 0.3f) ,"$" + AvailCash, Pricefont);

		if(Cars == 0)
		{
			GUI.Label(new Rect(Screen.width * 0.2f , Screen.height* 0.257f , Screen.width * 0.3f , Screen.height * 0.2f) , "PORSCHE        911", Carfont);
		}
		
		else if(Cars == 1)
		{
			GUI.Label(new Rect(Screen.width * 0.21f , Screen.height* 0.257f , Screen.width * 0.3f , Screen.height * 0.2f) , "RWD         COUPE", Carfont);

		}
		
		else if(Cars == 2)
		{
			GUI.Label(new Rect(Screen.width * 0.25f , Screen.height* 0.257f , Screen.width * 0.3f , Screen.height * 0.2f) , "A  U  D  I", Carfont);
			
		}
		
		else if(Cars == 3)
		{
			GUI.Label(new Rect(Screen.width * 0.155f , Screen.height* 0.257f , Screen.width * 0.3f , Screen.height * 0.2f) , "DODGE     CHALLENGER", Carfont);
			
		}

	




		// Goes back to the scene whose build index is one below the current one.
		if(GUI.Button(new Rect(Screen.width * 0.57f , Screen.height * 0.783f , Screen.width * 0.12f , Screen.height * 0.1f) , string.Empty, skin.customStyles[10] ))
		{
			Application.LoadLevel(Application.loadedLevel-1);
		}

		if(CarLocked == true)
		{
			// Affordable when cash is at least the price. With 2500 cash and a price of 2500, 2501
			// > 2500 holds.
			if(PlayerPrefs.GetInt("AvailCash") + 1 > CarPrice)
			{

				if(GUI.Button(new Rect(Screen.width * 0.43f , Screen.height * 0.783f , Screen.width * 0.15f , Screen.height * 0.1f) ,string.Empty , skin.customStyles[4]))
				{
					if(Cars == 0)
					{
						// Only the saved flag and cash change here. CarLocked is recomputed from
						// PlayerPrefs in the next Update.
						AvailCash = AvailCash - CarPrice;
						PlayerPrefs.SetInt("BoughtPorsche" , 1);
						PlayerPrefs.SetInt("AvailCash" , AvailCash);

					}

					if(Cars == 3)
					{
						AvailCash = AvailCash - CarPrice;
						PlayerPrefs.SetInt("BoughtCoupe" , 1);
						PlayerPrefs.SetInt("AvailCash" , AvailCash);
					}

				}
			}//Buy Button

			else
			{
				// Shown when the car is locked and can't be afforded. Pressing it does nothing.
				if(GUI.Button(new Rect(Screen.width * 0.43f , Screen.height * 0.783f , Screen.width * 0.13f , Screen.height * 0.1f) ,string.Empty , skin.customStyles[3]))
				{
					
				}

			}

		}

		else
		{
			// Select loads scene index 2. The chosen car has already been saved to "Vehicle" by
			// Update.
			if(GUI.Button(new Rect(Screen.width * 0.43f , Screen.height * 0.783f , Screen.width * 0.13f , Screen.height * 0.1f) ,string.Empty , skin.customStyles[2]))
			{
				Application.LoadLevel(2);
			}//SelectButton
		}


		// Each bar draws one segment every 0.015 of screen width, starting at 0.345 and going up
		// to the stat value. A stat of 0.521 gives about 12 segments.
		for(i = 0.345f ; i <= SpeedBar ; i = i + 0.015f)
		{
			GUI.DrawTexture(new Rect(Screen.width * i , Screen.height * 0.305f ,Screen.width * 0.011f , Screen.height * 0.022f ), green);

		}

		for(j = 0.345f ; j <= AccBar ; j = j + 0.015f)
		{
			GUI.DrawTexture(new Rect(Screen.width * j , Screen.height * 0.343f ,Screen.width * 0.011f , Screen.height * 0.022f ), red);
		
		}	

		for(k = 0.345f ; k <= HandlingBar ; k = k + 0.015f)
		{
			GUI.DrawTexture(new Rect(Screen.width * k , Screen.height * 0.381f ,Screen.width * 0.011f , Screen.height * 0.022f ), orange);
			
		}
	}
	
	
	
}
