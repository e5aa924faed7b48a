/*
 * Supplies the ad-network code for each placement key that AdCallerScript reads. Start fills any
 * missing key from the Inspector defaults, so showAds finds a number to parse even before any
 * reply arrives. GET and POST start a request and a coroutine. On success the coroutine splits the
 * comma-separated reply and stores its first five fields under the five keys. On failure it only
 * fills keys that are still missing, keeping values saved by an earlier successful run.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DB : MonoBehaviour {

    /// <summary>
    /// Names for logging, indexed by the network codes that showAds switches on; index 8 has no
    /// matching case there.
    /// </summary>
    private string[] AdNetworks = {string.Empty, "Admob", "Heyzap Interstitial", "Chartboost Interstitial", "Heyzap Video", 
        "Unity Ads", "Chartboost Reward", "Heyzap Reward", "Leadbolt"};

    void Start() {
        /* Check if ID exists else shift to local values */

		if (!keyExists("onLoad"))
			PlayerPrefs.SetString ("onLoad", DefaultLoad.ToString());
		if (!keyExists("onPause"))
			PlayerPrefs.SetString ("onPause", DefaultPause.ToString());
		if (!keyExists("onGameOver"))
			PlayerPrefs.SetString ("onGameOver", DefaultGameOver.ToString());
		if (!keyExists("onLevelClear"))
			PlayerPrefs.SetString ("onLevelClear", DefaultLevelClear.ToString());
		if (!keyExists("onRewardVideo"))
			PlayerPrefs.SetString ("onRewardVideo", DefaultReward.ToString());
    }

    void Update() {
        
    }


    /// <summary>
    /// Returns the WWW object at once; WaitForRequest handles the reply when it completes.
    /// </summary>
    public WWW GET(string url){
        
        WWW www = new WWW(url);
        StartCoroutine(WaitForRequest(www));
        return www;
    }

    public WWW POST(string url, Dictionary<string,string> post){
        
        WWWForm form = new WWWForm();
        // Every dictionary entry becomes one form field.
        foreach(KeyValuePair<string, string> post_arg in post) {
            form.AddField(post_arg.Key, post_arg.Value);
        }
        WWW www = new WWW(url, form);
        
        StartCoroutine(WaitForRequest(www));

        
        return www;
    }
    
    private IEnumerator WaitForRequest(WWW www){


        yield return www;
        
        // check for errors
        if (www.error == null){
            
            string dataString = www.text;
            
            // Example: a reply of "1,3,2,6,7" stores onLoad=1, onPause=3, onGameOver=2,
            // onLevelClear=6 and onRewardVideo=7; fields past the fifth are ignored.
            string[] splitDataString = dataString.Split (',');
            
            
            PlayerPrefs.SetString ("onLoad", splitDataString[onLoadPlace]);
            PlayerPrefs.SetString ("onPause", splitDataString[onPausePlace]);
            PlayerPrefs.SetString ("onGameOver", splitDataString[onGameOverPlace]);
            PlayerPrefs.SetString ("onLevelClear", splitDataString[onLevelClearPlace]);
            PlayerPrefs.SetString ("onRewardVideo", splitDataString[onRewardVideoPlace]);


            Debug.Log ("Connection Successful!");
            Debug.Log ("Received data = " + www.text);

            // The logged names come from parsing each stored value as an index into AdNetworks.
            Debug.Log ("On Launch = " + AdNetworks[int.Parse(PlayerPrefs.GetString("onLoad"))]);
            Debug.Log ("On Pause = " + AdNetworks[int.Parse(PlayerPrefs.GetString("onPause"))]);
            Debug.Log ("On Game Over = " + AdNetworks[int.Parse(PlayerPrefs.GetString("onGameOver"))]);
            Debug.Log ("On Level Clear = " + AdNetworks[int.Parse(PlayerPrefs.GetString("onLevelClear"))]);
            Debug.Log ("Reward Video = " + AdNetworks[int.Parse(PlayerPrefs.GetString("onRewardVideo"))]);
            


        } else {


			// Server values from an earlier successful run are kept; only absent keys get the
			// Inspector defaults.
			if (!keyExists("onLoad"))
				PlayerPrefs.SetString ("onLoad", DefaultLoad.ToString());
			if (!keyExists("onPause"))
				PlayerPrefs.SetString ("onPause", DefaultPause.ToString());
			if (!keyExists("onGameOver"))
				PlayerPrefs.SetString ("onGameOver", DefaultGameOver.ToString());
			if (!keyExists("onLevelClear"))
				PlayerPrefs.SetString ("onLevelClear", DefaultLevelClear.ToString());
			if (!keyExists("onRewardVideo"))
				PlayerPrefs.SetString ("onRewardVideo", DefaultReward.ToString());

            Debug.Log ("Connection Failed!");
            Debug.Log ("WWW Error: " + www.error);
            
            Debug.Log ("On Launch = " + AdNetworks[int.Parse(PlayerPrefs.GetString("onLoad"))]);
            Debug.Log ("On Pause = " + AdNetworks[int.Parse(PlayerPrefs.GetString("onPause"))]);
            Debug.Log ("On Game Over = " + AdNetworks[int.Parse(PlayerPrefs.GetString("onGameOver"))]);
            Debug.Log ("On Level Clear = " + AdNetworks[int.Parse(PlayerPrefs.GetString("onLevelClear"))]);
            Debug.Log ("Reward Video = " + AdNetworks[int.Parse(PlayerPrefs.GetString("onRewardVideo"))]);         

            
        }

    }

	private bool keyExists(string keyID){

		if(PlayerPrefs.HasKey(keyID))
			return true;
		else
			return false;

	}

    /// <summary>
    /// Field positions in the reply for each placement key.
    /// </summary>
    private int onLoadPlace = 0;
    private int onPausePlace = 1;
    private int onGameOverPlace = 2;
    private int onLevelClearPlace = 3;
    private int onRewardVideoPlace = 4;

	/// <summary>
	/// Inspector defaults used whenever a placement key is absent; they are logged through
	/// AdNetworks, whose valid indexes are 0 to 8.
	/// </summary>
	public int DefaultLoad;

	public int DefaultPause;

	public int DefaultGameOver;

	public int DefaultLevelClear;

	public int DefaultReward;
}
