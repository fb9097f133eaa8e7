/*
 * Holds prompt objects, store links and share messages as inspector fields. Every method here has
 * an empty body, so calling it does nothing.
 */
using UnityEngine;

public class SocialHandler : MonoBehaviour {
	
	public GameObject twitterPrompt;
	public GameObject FacebookPrompt;
	
	public string playStoreLink;
	public string appStoreLink;
	public string windowsPhoneLink;
	public string tweetMessage;
	public string facebookMessage;
	
	/// <summary>
	/// Starts as "NA" and is not changed by any code in this class.
	/// </summary>
	string storeLink = "NA";
		
	public void showGameCenterUI()
	{
	}
	
	void gamecenterCallback(bool success)
	{
	}
	
	public void loadGameCenter()
	{
	}
	
	
	
	public void shareIt()
	{
		
	}
	
	void postToFacebook()
	{
	}
		
	
	public void tweetIt()
	{
	}
	
	void socialInit()
	{
	}
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
