/*
 * Keeps the settings and lifetime statistics in PlayerPrefs and owns the Achievements object built
 * from them. Awake reads every value, with music and sound levels and controlType defaulting to 1
 * and counters to 0, then fills the achievement arrays; Start tells whichever menu objects exist
 * to show those values; OnDestroy writes them all back. Game scripts such as GameController raise
 * the public counters directly and then call replaceAchievementQty, which re-checks the
 * achievements and updates the count on screen. Because saving happens only in OnDestroy, changes
 * made in between are held in memory.
 */
using UnityEngine;

public class Controller_script : MonoBehaviour {
	
	public float Music_Level = 1;
	public float Sound_Level = 1;
	public int controlType = 1;
	
	public int gameStarterCounter;
	public int chocolateCounter;
	public int shieldCounter;
	public int coins;
	public int goldCoins;
	public int silverCoins;
	public int bronzeCoins;
	public int meters;
	
	public int baseTime;
	public Achievements achievements;
	
	/// <summary>
	/// Each of these gets Starter and then Reload in Start; names missing from the loaded scene, as
	/// in the game scene, are skipped.
	/// </summary>
	private string[] pins = {"Music_Icon", "Pin_Music_1", "Pin_Music_2", "Pin_Music_3", "Pin_Music_4", "Pin_Music_5",
		"Sound_Icon", "Pin_Sound_1", "Pin_Sound_2", "Pin_Sound_3", "Pin_Sound_4", "Pin_Sound_5"};
	
	public void Awake () {
		Music_Level = PlayerPrefs.GetFloat("Music_Level", 1);
		Sound_Level = PlayerPrefs.GetFloat("Sound_Level", 1);
		controlType = PlayerPrefs.GetInt("controlType", 1);
		gameStarterCounter = PlayerPrefs.GetInt("gameStarterCounter");
		chocolateCounter = PlayerPrefs.GetInt("chocolateCounter");
		shieldCounter = PlayerPrefs.GetInt("shieldCounter");
		coins = PlayerPrefs.GetInt("coins");
		goldCoins = PlayerPrefs.GetInt("goldCoins");
		silverCoins = PlayerPrefs.GetInt("silverCoins");
		bronzeCoins = PlayerPrefs.GetInt("bronzeCoins");
		meters = PlayerPrefs.GetInt("meters");
		
		// The Achievements object is created before its arrays are filled, so its constructor sees
		// only the array contents it sets itself.
		achievements = new Achievements(this);
		// Keys get the element index appended, so element 2 here is stored under collectedCoins2;
		// a missing key reads as 0.
		loadAchievements("collectedCoins", achievements.collectedCoins);
		loadAchievements("collectedGoldenCoins", achievements.collectedGoldenCoins);
		loadAchievements("collectedSilverCoins", achievements.collectedSilverCoins);
		loadAchievements("collectedBronzeCoins", achievements.collectedBronzeCoins);
		loadAchievements("collectedChocolate", achievements.collectedChocolate);
		loadAchievements("collectedShield", achievements.collectedShield);
		loadAchievements("runMeters", achievements.runMeters);
		loadAchievements("gameStart", achievements.gameStart);
		// These two objects are not stored here; only what their constructors do with achievements
		// counts.
		new ChocolateAchievement(achievements);
		new StartGameAchievement(achievements);
	}
	
	public void Start () {
		foreach(string pin in pins){
			GameObject pinObject = GameObject.Find(pin);
			if(pinObject != null){
				pinObject.SendMessage("Starter");
				pinObject.SendMessage("Reload");
			}
		}
		
		// controlType 2 marks Button_Acel as chosen; any other value, including the default 1,
		// marks Button_Fingers.
		GameObject scheme = GameObject.Find(controlType == 2 ? "Button_Acel" : "Button_Fingers");
		if(scheme != null)
			scheme.SendMessage("setMe");
		
		GameObject music = GameObject.Find("Music");
		if(music != null)
			((Background_Music_Control)music.GetComponent(typeof(Background_Music_Control))).IsChange();
		
		replaceAchievementQty();
	}
	
	/// <summary>
	/// Runs when the object is destroyed, for example when another scene loads, so a scene change
	/// is what saves the statistics.
	/// </summary>
	public void OnDestroy () {
		PlayerPrefs.SetFloat("Music_Level", Music_Level);
		PlayerPrefs.SetFloat("Sound_Level", Sound_Level);
		PlayerPrefs.SetInt("controlType", controlType);
		PlayerPrefs.SetInt("gameStarterCounter", gameStarterCounter);
		PlayerPrefs.SetInt("chocolateCounter", chocolateCounter);
		PlayerPrefs.SetInt("shieldCounter", shieldCounter);
		PlayerPrefs.SetInt("coins", coins);
		PlayerPrefs.SetInt("goldCoins", goldCoins);
		PlayerPrefs.SetInt("silverCoins", silverCoins);
		PlayerPrefs.SetInt("bronzeCoins", bronzeCoins);
		PlayerPrefs.SetInt("meters", meters);
		
		saveAchievements("collectedCoins", achievements.collectedCoins);
		saveAchievements("collectedGoldenCoins", achievements.collectedGoldenCoins);
		saveAchievements("collectedSilverCoins", achievements.collectedSilverCoins);
		saveAchievements("collectedBronzeCoins", achievements.collectedBronzeCoins);
		saveAchievements("collectedChocolate", achievements.collectedChocolate);
		saveAchievements("collectedShield", achievements.collectedShield);
		saveAchievements("runMeters", achievements.runMeters);
		saveAchievements("gameStart", achievements.gameStart);
	}
	
	/// <summary>
	/// The length of each array, which Achievements sets, decides how many numbered keys are read
	/// or written.
	/// </summary>
	private void loadAchievements (string key, int[] achievementList) {
		for(int i = 0; i < achievementList.Length; i++)
			achievementList[i] = PlayerPrefs.GetInt(key + i);
	}
	
	private void saveAchievements (string key, int[] achievementList) {
		for(int i = 0; i < achievementList.Length; i++)
			PlayerPrefs.SetInt(key + i, achievementList[i]);
	}
	
	public int getCoins () {
		return coins;
	}
	
	public int getGoldCoins () {
		return goldCoins;
	}
	
	public int getSilverCoins () {
		return silverCoins;
	}
	
	public int getBronzeCoins () {
		return bronzeCoins;
	}
	
	public int getMeters () {
		return meters;
	}
	
	public int getGameStarted () {
		return gameStarterCounter;
	}
	
	public int getChocolate () {
		return chocolateCounter;
	}
	
	public int getShield () {
		return shieldCounter;
	}
	
	public void increseBaseTime (int howMany) {
		baseTime += howMany;
	}
	
	/// <summary>
	/// The observers are notified first, then completion is checked, and only then is the count of
	/// finished achievements shown, so the number reflects this update.
	/// </summary>
	public void replaceAchievementQty () {
		achievements.notifyObservers(0);
		achievements.allAchievementsDone();
		
		GameObject qty = GameObject.Find("Achievements_Qty");
		if(qty != null)
			((NumbersCTRL)qty.GetComponent(typeof(NumbersCTRL))).updatePoints(achievements.countAchievementsDone());
	}
	
	/// <summary>
	/// Music, sound and controlType are kept; only the counters and achievements are zeroed, and
	/// they reach PlayerPrefs only at the next OnDestroy.
	/// </summary>
	public void clearStats () {
		gameStarterCounter = 0;
		chocolateCounter = 0;
		shieldCounter = 0;
		coins = 0;
		goldCoins = 0;
		silverCoins = 0;
		bronzeCoins = 0;
		meters = 0;
		achievements.clear();
		replaceAchievementQty();
	}
}
