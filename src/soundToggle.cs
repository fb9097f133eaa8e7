using UnityEngine;

public class soundToggle : MonoBehaviour 
{
	//object to control main sound.
	public GameObject soundObject;
	public GameObject offSprite;

	private bool sound = true;

	//turns off sound
	public void turnOff()
	{
		// Only acts while the on icon shows, so repeat presses do nothing.
		if(gameObject.GetComponent<UISprite>().enabled)
		{
			gameObject.GetComponent<UISprite>().enabled = false;
			offSprite.GetComponent<UISprite>().enabled = true;
			soundObject.audio.mute = true;
			saveDataTracker.mute = true;
		}
	}
	
	//turns on sound
	public void turnOn()
	{
		if(soundObject.audio.mute == true)
		{
			gameObject.GetComponent<UISprite>().enabled = true;
			offSprite.GetComponent<UISprite>().enabled = false;
			soundObject.audio.mute = false;
			saveDataTracker.mute = false;
		}
	}

	//check if mute prior to playing
	void Start () 
	{
		// Reapply saved mute, swapping the icons even if the source is already muted.
		if(saveDataTracker.mute)
		{
			turnOff();
		}
	}
	
	//doesn't do anything
	void Update () 
	{
		
	}

	
}
