/*
 * Runs one game: Start finds the Controller and the Player, and StartGame switches on the player's
 * health, driving and bar with a time of startTime. Each meter and coin raises both this run's
 * count and the lifetime totals in Controller_script, updates the display and may give a bonus.
 * EndLevel stops the player and loads the menu three seconds later. Start has to run before any
 * other method, because every one of them uses gameCTRL or player.
 */
using UnityEngine;
using System.Collections;

public class GameController : MonoBehaviour {
	
	public int startTime = 30;
	public int meters;
	public int coins;
	
	private Controller_script gameCTRL;
	private GameObject player;
	
	public void Start () {
		gameCTRL = GameObject.Find("Controller").GetComponent(typeof(Controller_script)) as Controller_script;
		player = GameObject.Find("Player");
	}
	
	public void StartGame () {
		gameCTRL.baseTime = startTime;
		gameCTRL.achievements.countAchievementTime();
		
		HealthPlayer health = player.GetComponent(typeof(HealthPlayer)) as HealthPlayer;
		// Health starts at baseTime divided by 100: the default startTime of 30 gives 0.3.
		health.init(gameCTRL.baseTime * 0.01f);
		health.enabled = true;
		(player.GetComponent(typeof(CharacterDriver)) as CharacterDriver).enabled = true;
		(player.GetComponent(typeof(BarDisplay)) as BarDisplay).enabled = true;
	}
	
	public void addMeters () {
		meters++;
		gameCTRL.meters++;
		(GameObject.Find("Meters").GetComponent(typeof(NumbersCTRLonGUI)) as NumbersCTRLonGUI).updatePoints(meters);
		(player.GetComponent(typeof(CharacterDriver)) as CharacterDriver).increseSpeed();
		
		// A bonus of kind 1 comes every 100 meters of this run: at 100, 200 and so on.
		if(meters % 100 == 0)
			bonus(1);
		gameCTRL.replaceAchievementQty();
	}
	
	public void addCoins (int value) {
		int previous = coins;
		coins += value;
		gameCTRL.coins += value;
		if(value == 1)
			gameCTRL.bronzeCoins++;
		if(value == 2)
			gameCTRL.silverCoins++;
		if(value == 3)
			gameCTRL.goldCoins++;
		(GameObject.Find("Coins").GetComponent(typeof(NumbersCTRLonGUI)) as NumbersCTRLonGUI).updatePoints(coins);
		
		// This also catches jumps over a multiple of ten: going from 8 to 11 coins gives 1 against
		// 0, so a bonus of kind 2 follows.
		if(coins / 10 > previous / 10)
			bonus(2);
		gameCTRL.replaceAchievementQty();
	}
	
	private void bonus (int who) {
		(GameObject.Find("Controller").GetComponent(typeof(popUpBonusCreator)) as popUpBonusCreator).BeginConversation(who);
		(player.GetComponent(typeof(HealthPlayer)) as HealthPlayer).addHealth(5);
	}
	
	public IEnumerator EndLevel () {
		(player.GetComponent(typeof(CharacterDriver)) as CharacterDriver).enabled = false;
		gameCTRL.replaceAchievementQty();
		yield return new WaitForSeconds(3);
		Application.LoadLevel("menu");
	}
}
