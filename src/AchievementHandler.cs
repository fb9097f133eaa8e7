/*
 * Builds, at start-up, the lookup from short achievement keys to platform achievement IDs, and
 * makes sure the saved progress counters exist. Start copies the 24 inspector strings into the
 * Google dictionary. On Android it then points the static currentPlatformKeys at the Google
 * dictionary, and on iPhone at the Game Center dictionary, so other scripts can look IDs up by
 * key. Finally it seeds, in PlayerPrefs, each counter named in achievementStore. GPGSCallback and
 * Update have empty bodies.
 */
using UnityEngine;
using System.Collections.Generic;


public class AchievementHandler : MonoBehaviour {

	public string google_x25;
	public string google_x50;
	public string google_x100;
		public string google_x200;
	public string google_x350;
		public string google_x500;
	public string google_o25;
	public string google_o50;
	public string google_o100;
		public string google_o200;
	public string google_o350;
		public string google_o500;
	public string google_rewynd25;
	public string google_rewynd50;
	public string google_rewynd100;
		public string google_rewynd200;
	public string google_rewynd350;
		public string google_rewynd500;
	public string google_unwynd25;
	public string google_unwynd50;
	public string google_unwynd100;
		public string google_unwynd200;
	public string google_unwynd350;
		public string google_unwynd500;



	string[] achievementListKeys =new string[] {
		"x1",
		"x25",
		"x50",
		"x100",
			"x200",
		"x250",
			"x500",
		"o1",
		"o25",
		"o50",
		"o100",
			"o200",
		"o250",
			"o500",
		"rewynd1",
		"rewynd25",
		"rewynd50",
		"rewynd100",
			"rewynd200",
		"rewynd250",
			"rewynd500",
		"unwynd1",
		"unwynd25",
		"unwynd50",
		"unwynd100",
			"unwynd200",
		"unwynd250",
			"unwynd500",
		"pack1",
		"pack2",
		"pack3",
		"pack4"
	};


	/// <summary>
	/// Names of the PlayerPrefs integer counters that Start creates with the value 0 when they are
	/// absent.
	/// </summary>
	string[] achievementStore= new string[] {
		"x",
		"o",
		"rewynd",
		"unwynd"

	};
	


	/// <summary>
	/// Maps short keys such as x25 to the ID strings set in the inspector fields above; Start fills
	/// it, and Dictionary.Add throws if the same key is added twice.
	/// </summary>
	Dictionary<string, string> googleAchievementKeys = new Dictionary<string, string>();
	
	Dictionary<string, string> gamecenterAchievementKeys = new Dictionary<string, string>();
	
	/// <summary>
	/// Static, so any script can read the keys for the running platform. After Start it refers to
	/// the same dictionary object as one of the two instance fields, not to a copy. On platforms
	/// other than Android and iPhone, Start does not assign it.
	/// </summary>
	public static Dictionary<string, string> currentPlatformKeys = new Dictionary<string, string>();
	

	void GPGSCallback(bool success){
	}
	
	void Start () {
		
		
		//Setup Google Achievements
		googleAchievementKeys.Add ("x25",google_x25);
		googleAchievementKeys.Add ("x50",google_x50);
		googleAchievementKeys.Add ("x100",google_x100);
		googleAchievementKeys.Add ("x200",google_x200);
		googleAchievementKeys.Add ("x350",google_x350);
		googleAchievementKeys.Add ("x500",google_x500);
		
		googleAchievementKeys.Add ("o25",google_o25);
		googleAchievementKeys.Add ("o50",google_o50);
		googleAchievementKeys.Add ("o100",google_o100);
		googleAchievementKeys.Add ("o200",google_o200);
		googleAchievementKeys.Add ("o350",google_o350);
		googleAchievementKeys.Add ("o500",google_o500);
		

		googleAchievementKeys.Add ("unwynd25",google_unwynd25);
		googleAchievementKeys.Add ("unwynd50",google_unwynd50);
		googleAchievementKeys.Add ("unwynd100",google_unwynd100);
		googleAchievementKeys.Add ("unwynd200",google_unwynd200);
		googleAchievementKeys.Add ("unwynd350",google_unwynd350);
		googleAchievementKeys.Add ("unwynd500",google_unwynd500);
		
		googleAchievementKeys.Add ("rewynd25",google_rewynd25);
		googleAchievementKeys.Add ("rewynd50",google_rewynd50);
		googleAchievementKeys.Add ("rewynd100",google_rewynd100);
		googleAchievementKeys.Add ("rewynd200",google_rewynd200);
		googleAchievementKeys.Add ("rewynd350",google_rewynd350);
		googleAchievementKeys.Add ("rewynd500",google_rewynd500);


		
		//set current platform keys
		if (Application.platform == RuntimePlatform.Android)
		{
			currentPlatformKeys=googleAchievementKeys;
		}
		else if(Application.platform == RuntimePlatform.IPhonePlayer)
		{
			currentPlatformKeys=gamecenterAchievementKeys;
		}
		
		//init constants
		foreach (string storedKey in achievementStore){
			if(!PlayerPrefs.HasKey(storedKey)){
				PlayerPrefs.SetInt(storedKey,0);
			}
		}
		PlayerPrefs.Save ();


		

	}
	
	private void Update(){
	}
}
