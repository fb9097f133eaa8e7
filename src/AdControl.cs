/*
 * Shows and removes Google Mobile Ads banners and interstitials from one object that is kept
 * across scenes. Callers step adIndex with updateAdIndex, load with setAds and display with
 * showAds; every adModulo-th index gets an interstitial and the others get a banner.
 */
using UnityEngine;

using GoogleMobileAds.Api;
using System;


public class AdControl : MonoBehaviour {

	private string bannerID;

	private string intID;

	public bool reviewBuild;

	public string bannerID_android="";
	public string interstitialID_android="";
	public string bannerID_ios="";
	public string interstitialID_ios="";
	
	public string WindowsPhoneAppID;
	public string WindowsPhoneAdUnitID;



	private BannerView bannerView;
	private InterstitialAd interstitial;

	[HideInInspector]public bool adEnabled = true;

	public static AdControl i;



	private int adIndex;

	public int adModulo = 3;

	
	public void showBanner(){

	 if(adEnabled){
		if(bannerView != null) bannerView.Destroy();
		bannerView = new BannerView(bannerID, AdSize.Banner, AdPosition.Top);
		// Create an empty ad request.
		AdRequest request = new AdRequest.Builder()

			.AddTestDevice(AdRequest.TestDeviceSimulator)             // Simulator.
			.Build();
		// Load the banner with the request.
		bannerView.LoadAd(request);
		}
	}



	public void loadInterstitial(){
		if(adEnabled){
		interstitial = new InterstitialAd(intID); 
		// Create an empty ad request.
		AdRequest request = new AdRequest.Builder().Build();
		// Load the interstitial with the request.
		interstitial.LoadAd(request);
		}
	}

	public void showInterstitital(){
		// Requires loadInterstitial to have run first while ads were enabled, because interstitial
		// is otherwise null.
		if(adEnabled && interstitial.IsLoaded())
			interstitial.Show();
	}


	void Awake () {
		
		// The first instance becomes the shared i and outlives scene changes; any later copy
		// destroys its own object, so only one stays.
		if (!i) {
			i = this;
			DontDestroyOnLoad(gameObject);
		} else
			Destroy(gameObject);
	}

	public void updateAdIndex(){
		adIndex++;
	}
	
	public void checkAdEnable(){
		
		String adString="ads";

		// GetString returns an empty string for a missing key, so any value other than "yes",
		// including no saved value, turns ads off.
		if(PlayerPrefs.GetString(adString)=="yes"){

			adEnabled=true;
		}
		else{

			adEnabled=false;
		}
		
		
		
		
	}



	public void setAds(){
		checkAdEnable();
		
		// Example with adModulo 3: indexes 0 and 3 load an interstitial, while 1 and 2 do not;
		// adModulo must be nonzero or the modulo throws.
		if(adIndex%adModulo==0){
			loadInterstitial();
		}
	}

	public void destroyAds(){
		if(interstitial != null) interstitial.Destroy();
		if(bannerView != null) bannerView.Destroy();
	}

	public void showAds(){
		if(adIndex%adModulo==0){

			showInterstitital();
		}
		else {
			showBanner();
		}
	}

	public void hideAds(){

		// Unlike destroyAds, this only hides the banner, while the interstitial is destroyed.
		if(interstitial != null) interstitial.Destroy();
		if(bannerView != null) bannerView.Hide();
	}



	void Start () {

		bannerID = bannerID_android;
		intID = interstitialID_android;

		
		String adString="ads";
		
		// On first launch the flag is written from reviewBuild, "yes" unless this is a review
		// build; on later launches the saved value decides.
		if (!PlayerPrefs.HasKey (adString)) {
			if(reviewBuild){
				PlayerPrefs.SetString(adString,"no");
				adEnabled =false ;
			}else{
				PlayerPrefs.SetString(adString,"yes");
				adEnabled =true ;
			}
			PlayerPrefs.Save ();
		} else {
			if (PlayerPrefs.GetString (adString) =="yes") {
				adEnabled =true ;
			}else {
				adEnabled =(false);	
			}

		}

		
		if(adEnabled){

			


		}


		
	}
	
}
