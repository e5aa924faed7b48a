/*
 * Starts Heyzap and Unity Ads with Inspector IDs and copies the Admob unit IDs into PlayerPrefs,
 * where AdCallerScript reads them when it requests ads.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class InitializeSDK : MonoBehaviour {

	public string HeyzapID;

	public string AdmobInter;
	public string AdmobBanner;

	public string UnityID;

	// Use this for initialization
	void Start () {

		HeyzapAds.start (HeyzapID, HeyzapAds.FLAG_NO_OPTIONS);

		PlayerPrefs.SetString ("AdmobInter", AdmobInter);
		PlayerPrefs.SetString ("AdmobBanner", AdmobBanner);
		
		if(Advertisement.isSupported)
		{
			Advertisement.allowPrecache = true;
			// The false argument turns test mode off.
			Advertisement.Initialize(UnityID, false);
		} else {
			Debug.Log("Platform not supported for Unity ADs");
		} 
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
