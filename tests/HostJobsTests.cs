using System.Linq;
using UnityEngine;
using Xunit;

public class HostJobsTests
{
	[Fact]
	public void ExitEndsTheProgramWithTheSettingsAndStatsSaved()
	{
		Play.Start("menu");
		Play.Controller.coins = 8;
		Play.Do("click Pin_Music_2", "click Button_Exit");
		Assert.True(Host.HasQuit);
		Assert.Equal(0.4f, PlayerPrefs.GetFloat("Music_Level"), 3);
		Assert.Equal(8, PlayerPrefs.GetInt("coins"));
	}

	[Fact]
	public void ThePauseMenuPausesResumesRestartsHelpsPreviewsAndLeaves()
	{
		Play.Start("game");
		Play.Do("wait 2.5", "click Pause_Button");
		Assert.NotNull(Play.Find("Pause_Screen"));
		Assert.Null(Play.Find("Pause_Button"));
		Assert.Equal(0, Time.timeScale);
		float z = Play.Find("Player").transform.position.z;
		Play.Do("wait 1");
		Assert.Equal(z, Play.Find("Player").transform.position.z);

		Play.Do("click Help_Button");
		Assert.Equal("Hints/Hint1", Play.GuiTexture("Hint"));
		Play.Do("click Help_Button");
		Assert.Null(Play.Find("Hint"));

		Play.Do("click Return_To_Level");
		Assert.Null(Play.Find("Pause_Screen"));
		Assert.NotNull(Play.Find("Pause_Button"));
		Assert.Equal(1, Time.timeScale);

		Play.Do("click Pause_Button", "click Preview_Button");
		Assert.Null(Play.Find("Pause_Screen"));
		Assert.NotNull(Play.Find("Pause_Button"));
		Assert.Equal(0, Time.timeScale);

		Play.Do("wait 0.1", "touch 5 640 0", "wait 0.1", "touch 750 10 0");
		Assert.Null(Play.Find("Pause_Screen"));
		Assert.Equal(1, Time.timeScale);

		Play.Do("wait 0.1", "key escape");
		Assert.NotNull(Play.Find("Pause_Screen"));

		Play.Do("click Restart_Level_Script");
		Assert.Equal("game", Host.LoadedScene);
		Assert.Null(Play.Find("Pause_Screen"));
		Assert.Equal(0, Play.Get<GameController>("GameController").meters);
		Assert.Equal(1, Time.timeScale);

		Play.Do("click Pause_Button", "click Return_To_Menu");
		Assert.Equal("menu", Host.LoadedScene);
	}

	[Fact]
	public void AchievementPopupsShowOneAfterAnother()
	{
		Play.Start("menu");
		Play.Controller.chocolateCounter = 60;
		Play.Restart("menu");
		Assert.EndsWith("Achievement7", Play.Texture("PopupText"));
		Play.Do("wait 1.4");
		Assert.EndsWith("Achievement7", Play.Texture("PopupText"));
		Play.Do("wait 0.2");
		Assert.EndsWith("Achievement15", Play.Texture("PopupText"));
		Assert.EndsWith("Icon7", Play.Texture("PopupIcon"));
	}

	static void AssertDigits(int number, int top, System.Func<int, string> digit)
	{
		for (int place = 1; place <= top; place *= 10)
			Assert.Equal("Numbers/" + number / place % 10, digit(place));
	}

	[Fact]
	public void NumberDisplaysShowEachDigit()
	{
		Play.Start("menu");
		Transform qty = Play.Find("Achievements_Qty").transform;
		foreach (int number in new[] { 0, 7, 45 })
		{
			qty.GetComponent<NumbersCTRL>().updatePoints(number);
			AssertDigits(number, 10000, place => qty.FindChild("number_" + place).renderer.material.mainTexture.name);
		}

		Play.Start("game");
		Transform meters = Play.Find("Meters").transform;
		foreach (int number in new[] { 0, 7, 45, 100203 })
		{
			meters.GetComponent<NumbersCTRLonGUI>().updatePoints(number);
			AssertDigits(number, 100000, place => meters.FindChild("number_" + place).guiTexture.texture.name);
		}
		NumberChangeronGUI top = meters.FindChild("number_100000").GetComponent<NumberChangeronGUI>();
		top.NumberValue(-1);
		top.NumberValue(-1);
		Assert.False(top.guiTexture.enabled);
	}

	static int Frame(Renderer sprite) { return (int)System.Math.Round(sprite.material.GetTextureOffset("_MainTex").x * 25); }

	[Fact]
	public void SpriteSheetsStepAtTheirFrameRate()
	{
		Play.Start("game");
		Renderer coin = Play.Find("Coin1").transform.FindChild("Coin").renderer;
		Assert.Equal(new Vector2(0.04f, 1).ToString(), coin.material.GetTextureScale("_MainTex").ToString());
		Play.Do("wait 1");
		Assert.InRange(Frame(coin), 11, 12);

		Play.Do("wait 1", "hit Coin1");
		int frame = Frame(coin);
		Play.Do("wait 0.2");
		Assert.Equal(9, Play.Find("Coin1").transform.FindChild("Coin").GetComponent<Animation2d>().framesPerSecond);
		Assert.InRange((Frame(coin) - frame + 25) % 25, 1, 2);
	}

	[Fact]
	public void ThePlaylistPlaysAnotherClipWheneverTheMusicStops()
	{
		Play.Start("menu");
		AudioSource music = Play.Find("Music").audio;
		MusicMixer mixer = Play.Get<MusicMixer>("Music");
		Assert.True(music.isPlaying);
		Assert.True(music.loop);
		Assert.Contains(music.clip, mixer.m_playlist);

		AudioClip first = music.clip;
		music.Stop();
		Host.Frame();
		Assert.True(music.isPlaying);
		Assert.NotSame(first, music.clip);

		MusicMixer.Stop();
		Play.Do("wait 0.5");
		Assert.False(music.isPlaying);
		MusicMixer.Play();
		Host.Frame();
		Assert.True(music.isPlaying);

		mixer.EnablePlaylist(false);
		music.Stop();
		Play.Do("wait 0.5");
		Assert.False(music.isPlaying);
	}

	[Fact]
	public void GuiTexturesPlaceAndSizeThemselvesByTheScreen()
	{
		Play.Start("game");
		Play.Do("click Pause_Button", "wait 0.1");
		Assert.Equal("(0, 0, 307, 230) (0.72, 0.00, 0.00)", Play.Find("Return_To_Level").guiTexture.pixelInset + " " + Play.Find("Return_To_Level").transform.position);
		Assert.Equal("(0, 0, 205, 154) (0.05, 0.05, 0.00)", Play.Find("Mute_UnMute").guiTexture.pixelInset + " " + Play.Find("Mute_UnMute").transform.position);
		Play.Do("click Preview_Button", "wait 0.1");
		Assert.Equal("(0, 0, 154, 115) (0.00, 0.82, 0.00)", Play.Find("Pause_Button").guiTexture.pixelInset + " " + Play.Find("Pause_Button").transform.position);
		GUITexture digit = Play.Find("Meters").transform.FindChild("number_10").guiTexture;
		Assert.Equal("(0, 0, 41, 46) (0.91, 0.90, 0.00)", digit.pixelInset + " " + digit.transform.position);
		Assert.Equal(6.5625f, Camera.mainCamera.orthographicSize, 4);
	}

	[Fact]
	public void TheEffectsBrowserCyclesAndShowsTheEffects()
	{
		Play.Start("effects");
		Assert.Equal("1:BlueBall", Play.Get<GUIText>("Effects").text);
		Play.Do("key x 0.1");
		Assert.Equal("2:DeadBall", Play.Get<GUIText>("Effects").text);
		Assert.NotNull(Play.Find("DeadBall(Clone)"));
		Play.Do("key z", "key z");
		Assert.Equal("52:Swamp", Play.Get<GUIText>("Effects").text);
		Play.Do("key c");
		Assert.Equal(2, Object.FindObjectsOfType(typeof(Transform)).Count(t => t.name == "Swamp(Clone)"));
	}
}
