/*
 * Drives the menu scene through Play and checks the results on the Controller_script stats, the
 * saved PlayerPrefs, texture names and the camera. Each test begins on a fresh prefs file.
 * Play.Restart quits and reloads on that same file, so any assertion after it checks what was
 * saved rather than what was held in memory. Play.Do returns the console text, which is where
 * achievement lines appear.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void PlayCountsTheStartUnlocksItsAchievementAndLoadsTheGame()
	{
		Play.Start("menu");
		// The returned log holds the console output of the click, including the achievement line
		// checked below.
		string log = Play.Do("click Button_Play");

		Assert.Equal(1, Play.Controller.gameStarterCounter);
		Assert.Contains("[ACHIEVEMENT] : booted1 time! +1 second", log);
		Assert.EndsWith("Achievement1", Play.Texture("PopupText"));
		Assert.EndsWith("Icon1", Play.Texture("PopupIcon"));
		Assert.True(Play.Find("PleaseWait").renderer.enabled);
		List<string> frames = new List<string>();
		// Each distinct PleaseWait texture is recorded once, frame by frame, until the scene
		// changes. This yields ten loading frames, ending at Loading10.
		while (Host.LoadedScene == "menu")
		{
			string frame = Play.Texture("PleaseWait");
			if (!frames.Contains(frame))
				frames.Add(frame);
			Host.Frame();
		}
		Assert.Equal(10, frames.Count);
		Assert.Equal("PleaseWait/Loading10", frames[9]);
		Assert.Equal("game", Host.LoadedScene);
		// The game scene reads these saved values, so the counter and the first start achievement
		// must already be stored.
		Assert.Equal(1, PlayerPrefs.GetInt("gameStarterCounter"));
		Assert.Equal(1, PlayerPrefs.GetInt("gameStart0"));
	}

	[Fact]
	public void AreaButtonsMoveTheCameraAndBackButtonsBringItHome()
	{
		Play.Start("menu");
		Transform camera = Play.Find("Camera").transform;
		// Each entry is a button name plus x and z multipliers. Settings moves the camera to x =
		// 10.5, Results to x = -10.5, Reset to z = 5.8 and Premium to z = -5.8.
		foreach (string[] area in new[] { new[] { "Settings", "1", "0" }, new[] { "Results", "-1", "0" }, new[] { "Reset", "0", "1" }, new[] { "Premium", "0", "-1" } })
		{
			Play.Do("click Button_" + area[0]);
			Assert.Equal("Button_" + area[0], Play.Texture("Button_" + area[0]));
			// The Premium button is left out of the click-sound check.
			if (area[0] != "Premium")
				Assert.True(Play.Find("Button_" + area[0]).audio.isPlaying);
			Play.Do("wait 3");
			// The last argument is a precision of one decimal place, which leaves room for the
			// camera easing in over the three seconds.
			Assert.Equal(float.Parse(area[1]) * 10.5f, camera.position.x, 1);
			Assert.Equal(float.Parse(area[2]) * 5.8f, camera.position.z, 1);
			Play.Do("click Button_Back_Top", "wait 3");
			Assert.Equal(0, camera.position.x, 1);
			Assert.Equal(0, camera.position.z, 1);
		}

		// Pressing the button swaps in the pressed texture. Sliding off it before release must
		// neither play the sound nor move the camera.
		Play.Do("down Button_Settings");
		Assert.Equal("Button_Settings_Pressed", Play.Texture("Button_Settings"));
		Play.Do("out Button_Settings", "up Button_Settings");
		Assert.False(Play.Find("Button_Settings").audio.isPlaying);
		Play.Do("wait 3");
		Assert.Equal(0, camera.position.x, 1);
	}

	[Fact]
	public void ControlSchemeIsSavedMarkedAtStartAndReadByTheDriver()
	{
		Play.Start("menu");
		Play.Do("click Button_Acel");
		Assert.Equal(2, Play.Controller.controlType);
		Assert.Equal(2, PlayerPrefs.GetInt("controlType"));
		Assert.Equal("ipad_horiz", Play.Texture("Button_Fingers"));

		// After a restart, the saved control type of 2 must show the accelerometer button as
		// pressed.
		Play.Restart("menu");
		Assert.Equal("ipad_horiz_acel_pressed", Play.Texture("Button_Acel"));
		Play.Do("click Button_Fingers");
		Assert.Equal("ipad_horiz_acel", Play.Texture("Button_Acel"));
		Assert.Equal("ipad_horiz_pressed", Play.Texture("Button_Fingers"));

		Play.Do("click Button_Acel");
		// Button_Acel is chosen again, then the game scene is loaded on the same prefs. Under tilt
		// control, a touch on the right half must leave x at 0, while a tilt must steer.
		Play.Restart("game");
		Play.Do("wait 2.5", "touch 900 300 0.5");
		Transform player = Play.Find("Player").transform;
		Assert.Equal(0, player.position.x, 3);
		Play.Do("tilt 0.5", "wait 0.5");
		Assert.True(player.position.x > 1);
		Assert.Equal("PlayerTexture/Hero_right_up", Play.Texture("Player"));
	}

	/// <summary>
	/// Checks the icon texture of one kind, then pins 1 to 5. Pins up to full are filled and the
	/// rest are empty, so full 0 means all five are empty.
	/// </summary>
	static void AssertPins(string kind, string icon, int full)
	{
		Assert.Equal(icon, Play.Texture(kind + "_Icon"));
		for (int i = 1; i <= 5; i++)
			Assert.Equal(i <= full ? "Pin" : "Pin Empty", Play.Texture("Pin_" + kind + "_" + i));
	}

	[Fact]
	public void MusicPinsRedrawAndTheMusicFollowsTheLevel()
	{
		Play.Start("menu");
		AssertPins("Music", "Music_ON", 5);
		AudioSource music = Play.Find("Music").audio;

		Play.Do("click Pin_Music_3");
		// Each pin stands for 0.2 of the level, so pin 3 gives 3 × 0.2 = 0.6.
		Assert.Equal(0.6f, Play.Controller.Music_Level, 3);
		AssertPins("Music", "Music_ON", 3);
		Assert.Equal(0.6f, music.volume, 3);

		// Clicking the icon mutes the music: every pin empties and the volume drops to 0.
		Play.Do("click Music_Icon");
		AssertPins("Music", "Music_OFF", 0);
		Assert.Equal(0, music.volume);

		// Picking a pin after muting turns the music back on at that pin's level, 1 × 0.2 = 0.2.
		// The check comes after 0.1 s of frames.
		Play.Do("click Pin_Music_1", "wait 0.1");
		Assert.Equal(0.2f, music.volume, 3);
		Assert.True(music.isPlaying);

		Play.Restart("menu");
		Assert.Equal(0.2f, Play.Controller.Music_Level, 3);
		Assert.Equal(0.2f, Play.Find("Music").audio.volume, 3);
		AssertPins("Music", "Music_ON", 1);
	}

	[Fact]
	public void SoundPinsRedrawAndPlayAtTheLevel()
	{
		Play.Start("menu");
		AudioSource sound = Play.Find("Sound").audio;

		// Pin 2 gives 2 × 0.2 = 0.4 and plays the sound at that volume as a sample.
		Play.Do("click Pin_Sound_2");
		AssertPins("Sound", "Sound_ON", 2);
		Assert.Equal(0.4f, sound.volume, 3);
		Assert.True(sound.isPlaying);

		Play.Do("click Sound_Icon");
		AssertPins("Sound", "Sound_OFF", 0);
		Assert.Equal(0, sound.volume);

		// A muted sound is saved as level 0, and it reloads as OFF with no pins filled.
		Play.Restart("menu");
		Assert.Equal(0, Play.Controller.Sound_Level);
		AssertPins("Sound", "Sound_OFF", 0);
	}

	[Fact]
	public void YesClearsEveryStatAndAchievementAndNoKeepsThem()
	{
		Play.Start("menu");
		Controller_script stats = Play.Controller;
		stats.gameStarterCounter = 12;
		stats.coins = 40;
		stats.goldCoins = stats.silverCoins = stats.bronzeCoins = 3;
		stats.meters = 300;
		stats.chocolateCounter = 31;
		stats.shieldCounter = 2;
		// This turns the stats into achievement flags. With these values, three achievements count
		// as done.
		stats.replaceAchievementQty();
		Assert.Equal(3, stats.achievements.countAchievementsDone());

		// No must leave both the stats and the achievements as they were.
		Play.Do("click Button_No");
		Assert.Equal(12, stats.gameStarterCounter);
		Assert.Equal(3, stats.achievements.countAchievementsDone());

		Play.Do("click Button_Yes");
		Assert.Equal(0, stats.achievements.countAchievementsDone());
		// number_1 is the ones digit of the results counter for achievements done.
		Assert.Equal("Numbers/0", Play.Texture("number_1"));
		Assert.Equal(new[] { 0, 0, 0, 0, 0, 0, 0, 0 }, new[] { stats.gameStarterCounter, stats.coins, stats.goldCoins, stats.silverCoins, stats.bronzeCoins, stats.meters, stats.chocolateCounter, stats.shieldCounter });

		Play.Restart("menu");
		Assert.Equal(0, Play.Controller.gameStarterCounter);
		Assert.Equal(0, Play.Controller.achievements.countAchievementsDone());
	}

	[Fact]
	public void ResultsShowTheNumberOfAchievementsDone()
	{
		Play.Start("menu");
		// The flags are set directly in memory. The counter only shows 3 after the restart, so the
		// flags must survive Host.Quit.
		Play.Controller.achievements.gameStart[0] = 1;
		Play.Controller.achievements.runMeters[3] = 1;
		Play.Controller.achievements.collectedChocolate[0] = 1;
		Play.Restart("menu");
		Assert.Equal("Numbers/3", Play.Texture("number_1"));
		Assert.Equal("Numbers/0", Play.Texture("number_10"));
	}

	[Fact]
	public void StartAchievementsUnlockOnceAndCountTheirSeconds()
	{
		Play.Start("menu");
		// The next click makes the count 10. Both the first-start and the tenth-start achievements
		// then unlock in a single click.
		Play.Controller.gameStarterCounter = 9;
		string log = Play.Do("click Button_Play");
		Assert.Contains("booted1 time!", log);
		Assert.Contains("booted10 time!", log);
		Assert.Equal(new[] { 1, 1, 0, 0, 0, 0, 0 }, Play.Controller.achievements.gameStart);

		// A second click unlocks nothing again, so no "booted" line is logged.
		Assert.DoesNotContain("booted", Play.Do("click Button_Play"));
		Play.Controller.baseTime = 0;
		// countAchievementTime adds up the bonus seconds of the unlocked achievements, giving 3
		// for these two.
		Play.Controller.achievements.countAchievementTime();
		Assert.Equal(3, Play.Controller.baseTime);
	}

	[Fact]
	public void ChocolateAchievementsUnlockAtTheirThresholdsAndCountTheirSeconds()
	{
		Play.Start("menu");
		Controller_script stats = Play.Controller;
		// 29 chocolates reach no threshold. 120 reach the first three thresholds, and the fourth
		// is still above that.
		stats.chocolateCounter = 29;
		stats.replaceAchievementQty();
		Assert.Equal(new[] { 0, 0, 0, 0, 0, 0, 0 }, stats.achievements.collectedChocolate);
		stats.chocolateCounter = 120;
		stats.replaceAchievementQty();
		Assert.Equal(new[] { 1, 1, 1, 0, 0, 0, 0 }, stats.achievements.collectedChocolate);

		stats.baseTime = 0;
		stats.achievements.countAchievementTime();
		Assert.Equal(5, stats.baseTime);
	}

	[Fact]
	public void LevelOneLoadsTheGameKeepingTheStats()
	{
		Play.Start("menu");
		Play.Controller.coins = 17;
		Play.Controller.Music_Level = 0.4f;
		// Loading the game this way must not reset the in-memory Controller stats.
		Play.Do("click Level_1");
		Assert.Equal("game", Host.LoadedScene);
		Assert.Equal(17, Play.Controller.coins);
		Assert.Equal(0.4f, Play.Controller.Music_Level, 3);
	}
}
