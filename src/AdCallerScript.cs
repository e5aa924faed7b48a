/*
 * Shows banner, interstitial and rewarded ads from several networks when other code raises request
 * flags in PlayerPrefs. Start calls initAds, which loads the Admob units, prefetches Chartboost
 * and Heyzap ads and can schedule a launch ad. Update polls five flags each frame and passes a
 * placement number to showAds. showAds reads the network code that DB stored for that placement
 * and walks a fixed fallback chain of show helpers until one reports success, then resetPrefs
 * clears every flag.
 */
using System.Text;

using UnityEngine;

using GoogleMobileAds;
using GoogleMobileAds.Api;

//Imports for for UnityADs
using UnityEngine.Advertisements;

//Imports for Chartboost
using ChartboostSDK;


public class AdCallerScript : MonoBehaviour {

    /// <summary>
    /// When true, initAds schedules displayLaunchAd so a launch ad is requested two seconds after
    /// Start.
    /// </summary>
    public bool launchAd;
    /// <summary>
    /// When true, initAds loads a banner at intendedAdPosition; otherwise no BannerView is created.
    /// </summary>
    public bool displayBanner;
    public AdPosition intendedAdPosition;


    /// <summary>
    /// Placement numbers passed to showAds; 0 through 4 select the keys onLoad, onPause,
    /// onGameOver, onLevelClear and onRewardVideo, so launchAdValue relies on the default of 0.
    /// </summary>
    private int launchAdValue;
    private int pauseAdValue = 1;
    private int gameOverAdValue = 2;
    private int levelClearAdValue = 3;
    private int rewardVideoAdValue = 4;

    private int numberOfAds = 4;


    /// <summary>
    /// Static, so every instance of this component shares one interstitial and one banner, and each
    /// new request replaces the previous object.
    /// </summary>
    private static InterstitialAd interstitial;
    private static BannerView bannerView;

    public void RequestBanner(){
        
        // The unit ID is read from the AdmobBanner key that InitializeSDK writes.
        bannerView = new BannerView(PlayerPrefs.GetString("AdmobBanner"), AdSize.Banner, intendedAdPosition);
        AdRequest request = new AdRequest.Builder().Build();
        bannerView.LoadAd(request);
        
    }
    
    public void RequestInterstitial(){
        
        // A fresh InterstitialAd is built on each call; showAdmob calls this after every show so
        // the next placement has a loading ad.
        interstitial = new InterstitialAd(PlayerPrefs.GetString("AdmobInter"));
        AdRequest request = new AdRequest.Builder().Build();
        interstitial.LoadAd(request);
    }

    /// <summary>
    /// Expects a banner created earlier by RequestBanner, which happens only when displayBanner is
    /// set.
    /// </summary>
    public void destroyBanner(){
        bannerView.Destroy ();
    }

    private void initAds() {


        Debug.Log("Initializing ADs");
        if(displayBanner){
            RequestBanner();
        }

        RequestInterstitial();


        // Caching ahead lets the readiness checks in the show helpers succeed on the first
        // request.
        Chartboost.cacheInterstitial(CBLocation.Default);
        HZInterstitialAd.fetch("default");

        HZVideoAd.fetch ("default");
        Chartboost.cacheRewardedVideo(CBLocation.Default);
        HZIncentivizedAd.fetch ("default");

        if(launchAd){
            Invoke ("displayLaunchAd", 2.0f);
        }
        

    }

    /// <summary>
    /// Clears all five request flags at once, not just the one that was served.
    /// </summary>
    private void resetPrefs(){

        PlayerPrefs.SetInt("Load", 0);
        PlayerPrefs.SetInt("Pause", 0);
        PlayerPrefs.SetInt("GameOver", 0);
        PlayerPrefs.SetInt("LevelClear", 0);
        PlayerPrefs.SetInt("RewardVideo", 0);

    }



    /// <summary>
    /// Reports whether a rewarded video is ready from either of the two networks used by the reward
    /// codes 6 and 7 in showAds.
    /// </summary>
    public bool isRewardVideo(){


        if(Chartboost.hasRewardedVideo(CBLocation.Default) ||
           HZIncentivizedAd.isAvailable ("default")){

            return true;

        }


        return false;

    }


    /// <summary>
    /// Each show helper follows one pattern: check readiness, show, start caching the next ad, and
    /// return true; a false return lets showAds fall through to the next network in its chain.
    /// </summary>
    private bool showChartboost(){
        
        if(Chartboost.hasInterstitial(CBLocation.Default)){
            Chartboost.showInterstitial(CBLocation.Default);
            Chartboost.cacheInterstitial(CBLocation.Default);

            return true;
        }
        
        return false;
        
    }

    private bool showHeyzapInterAd(){
        
        if(HZInterstitialAd.isAvailable ("default")){
            HZInterstitialAd.show ("default");
            HZInterstitialAd.fetch("default");  
            return true;
        }
        
        return false;
        
    }

    private bool showHeyzapVideo(){
        
        if(HZVideoAd.isAvailable("default")){
            HZVideoAd.show ("default");
            HZVideoAd.fetch("default");
            return true;
        }
        
        return false;
    }

    private bool showAdmob(){

        if (interstitial.IsLoaded()) {
            interstitial.Show();
            RequestInterstitial();
            return true;
        } 

        return false;
    }

    /// <summary>
    /// Unlike the other helpers, it starts no new load after showing.
    /// </summary>
    private bool showUnity(){

        if(Advertisement.isReady()) {
            Advertisement.Show();
            return true;
        } 

        return false;
    }

    void Start() {

        initAds();
    }

    /// <summary>
    /// Flags are read again before each check, and showAds clears all of them, so if several are
    /// set in one frame only the first in the order Load, Pause, GameOver, LevelClear, RewardVideo
    /// is served.
    /// </summary>
    void Update(){

        if(PlayerPrefs.GetInt("Load") == 1){

            showAds(launchAdValue);

        }

        if(PlayerPrefs.GetInt("Pause") == 1){

            showAds(pauseAdValue);
        }

        if(PlayerPrefs.GetInt("GameOver") == 1){
            
            showAds(gameOverAdValue);
        }

        if(PlayerPrefs.GetInt("LevelClear") == 1){
            
            showAds(levelClearAdValue);
        }

        if(PlayerPrefs.GetInt("RewardVideo") == 1){

            showAds(rewardVideoAdValue);
        }


    }

    /// <summary>
    /// Maps the placement number to its PlayerPrefs key, then uses the network code stored under
    /// that key to pick a fallback chain.
    /// </summary>
    private void showAds(int adPosition){

        Debug.Log ("In show ads");

        string adString = null;

        switch(adPosition){

        case 0:{
            adString = "onLoad";
        }
            break;
        case 1:{
            adString = "onPause";
        }
            break;
        case 2:{
            adString = "onGameOver";
        }
            break;
        case 3:{
            adString = "onLevelClear";
        }
            break;
        case 4:{
            adString = "onRewardVideo";
        }
            break;
        default:{
            Debug.Log ("Invalid value from server");
        }
            break;
            
        }


        // The stored value is a number string written by DB from the server reply or its Inspector
        // defaults. Example: onGameOver holding "3" tries Chartboost, then Heyzap interstitial,
        // Heyzap video and Admob, and logs an analytics miss only if all four report false.
        switch(int.Parse(PlayerPrefs.GetString (adString))){
        case 0:{  // Value : 0

            Debug.Log ("No ad here");
            
            break;
        }

        case 1: { // Value : 1
            
            Debug.Log ("Show Admob interstitial");

            if(!showAdmob()) {
                
                if(!showChartboost()) {
                    
                    if(!showHeyzapInterAd()) {
                        
                        if(!showHeyzapVideo()) {

                            GoogleAnalyticsV3.instance.LogEvent ("Ad Package", "Admob Spot", "Heyzap Missed", 1);

                        }
                        
                    }
                    
                }
                
            }
            
            break;
        }

        case 2: { // Value : 2
            
            
            Debug.Log ("Show Heyzap interstitial");            
            
            if(!showHeyzapInterAd()) {
                
                if(!showChartboost()) {
                    
                    if(!showHeyzapVideo()) {
                        
                        if(!showAdmob()) {

                            GoogleAnalyticsV3.instance.LogEvent ("Ad Package", "Heyzap Interstitial Spot", "Admob Missed", 1);

                        }
                        
                    }
                    
                }
                
            }

            
            break;
        }

            
        case 3: { // Value : 3
            
            Debug.Log ("Show Chartboost interstitial");
            
            if(!showChartboost()) {
                
                if(!showHeyzapInterAd()) {
                    
                    if(!showHeyzapVideo()) {
                        
                        if(!showAdmob()) {

                            GoogleAnalyticsV3.instance.LogEvent ("Ad Package", "Chartboost Spot", "Admob Missed", 1);

                        }
                        
                    }
                    
                }
                
            }

            break;
        }
            

            
        // Code 4 has the longest chain, with Unity Ads as the second choice ahead of the
        // interstitial networks.
        case 4: { // Value : 4
            
            Debug.Log ("Show Heyzap video ad");

            if(!showHeyzapVideo()) {
                
                if(!showUnity()) {
                    
                    if(!showChartboost()) {
                        
                        if(!showHeyzapInterAd()) {                     
                            
                            if(!showAdmob()) {

                                GoogleAnalyticsV3.instance.LogEvent ("Ad Package", "Heyzap Video Spot", "Admob Missed", 1);

                            }
                            
                        }
                        
                    }
                    
                }
                
            }

            
            break;
        }

        case 5: { // Value : 5
            
            Debug.Log ("Show Unity Video AD");

            if(!showUnity()) {
                
                if(!showHeyzapVideo()) {              

                    if(!showChartboost()) {

                        if(!showAdmob()) {

                            GoogleAnalyticsV3.instance.LogEvent ("Ad Package", "Unity Spot", "Admob Callback", 1);

                        }
                    }   
                }           
            }

            break;

        }


            

        // Reward codes use only the two rewarded-video networks and never fall back to
        // interstitials; 6 prefers Chartboost and 7 prefers Heyzap.
        case 6: { // Value : 6
            
            Debug.Log ("Show chartboost reward video");
            
            if(Chartboost.hasRewardedVideo(CBLocation.Default)){
                Chartboost.showRewardedVideo(CBLocation.Default);
            } else {
                if(HZIncentivizedAd.isAvailable("default")){
                    HZIncentivizedAd.show("default");
                } else {
                    GoogleAnalyticsV3.instance.LogEvent ("Ad Package", "Chartboost Reward", "Heyzap Missed", 1);
                }
            }
            break;
        }

            
        case 7: { // Value : 7
            
            Debug.Log ("Show Heyzap reward video");
            
            if(HZIncentivizedAd.isAvailable("default")){
                HZIncentivizedAd.show("default");
            } else {
                
                if(Chartboost.hasRewardedVideo(CBLocation.Default)){
                    Chartboost.showRewardedVideo(CBLocation.Default);
                } else {
                    GoogleAnalyticsV3.instance.LogEvent ("Ad Package", "Heyzap Reward", "Chartboost Missed", 1);
                }
                
            }
            break;
        }



        // Any other code, such as 8, which DB lists as Leadbolt, logs an exception event and tries
        // Chartboost, Heyzap interstitial and Admob in turn.
        default:{ 
                                   
            
            Debug.Log ("Invalid value from server, so show Admob");            

            GoogleAnalyticsV3.instance.LogEvent ("Ad Package", "Exceptions", "Default Value", 1);

            if(!showChartboost()) {
                
                if(!showHeyzapInterAd()) {
                    
                    if(!showAdmob()) {
                
                        
                        
                    }
                }
            }

            break;
        }
            


        }


        // Runs after every branch, so the flag that triggered this call is not seen again by
        // Update.
        resetPrefs ();


    }

    /// <summary>
    /// Raises the Load flag, which Update turns into a showAds call with placement 0 on the next
    /// frame.
    /// </summary>
    public void displayLaunchAd(){

        if(launchAd){
        PlayerPrefs.SetInt ("Load", 1);
        Debug.Log ("Calling the launch ad");
        }


    }
  
    void OnGUI() {

    }

}
