/*
 * Plays the game scene with timed waits, key presses, touches and collision commands. It checks
 * speed, steering, remaining time, health, coins, meters, bonuses and the return to the menu. Most
 * tests first wait 2.5 s, because the Player's CharacterDriver stays disabled through roughly the
 * first two seconds of intro.
 */
using UnityEngine;
using Xunit;

public class RunTests
{
	static Transform Player { get { return Play.Find("Player").transform; } }
	static HealthPlayer Health { get { return Play.Get<HealthPlayer>("Player"); } }
	static GameController Game { get { return Play.Get<GameController>("GameController"); } }

	// How fast the Player ran in one frame, against its walk speed: 1 when nothing speeds it up or slows it down.
	static float Pace()
	{
		float z = Player.position.z;
		Host.Frame();
		return (Player.position.z - z) * Host.FramesPerSecond / Play.Get<CharacterDriver>("Player").walkSpeed;
	}

	/// <summary>
	/// place 1 is the ones digit and place 10 the tens digit of the named display.
	/// </summary>
	static string Digit(string display, int place) { return Play.Find(display).transform.FindChild("number_" + place).guiTexture.texture.name; }

	[Fact]
	public void TheIntroStartsTheRunWithThirtySecondsAndTheAchievementsSeconds()
	{
		Play.Start("menu");
		// Ten starts unlock two start achievements worth 3 seconds together. That puts the run at
		// 33 seconds, less the 0.2 s that pass after the intro.
		Play.Controller.gameStarterCounter = 10;
		Play.Restart("game");
		Play.Do("wait 1.9");
		Assert.False(Play.Get<CharacterDriver>("Player").enabled);
		Assert.Equal(0, Player.position.z);

		Play.Do("wait 0.2");
		Assert.True(Play.Get<CharacterDriver>("Player").enabled);
		Assert.InRange(Health.remainingTime, 32.8f, 33f);
		string gui = Play.Do("gui");
		Assert.Contains("Numbers/3", gui);
		Assert.Contains("HealthBar/HB_smile", gui);
		Play.Do("wait 0.5");
		Assert.True(Player.position.z > 1);
	}

	[Fact]
	public void KeysAndTouchHalvesSteerAndTheMetersAndCameraFollow()
	{
		Play.Start("game");
		Play.Do("wait 2.5");
		Host.Press("right");
		Host.Run(0.5f);
		Assert.Equal("PlayerTexture/Hero_right_up", Play.Texture("Player"));
		Host.Release("right");
		Host.Frame();
		Assert.Equal("PlayerTexture/Hero_up", Play.Texture("Player"));
		float x = Player.position.x;
		Assert.True(x > 1);

		Play.Do("touch 100 300 0.5");
		Assert.True(Player.position.x < x - 1);
		x = Player.position.x;
		Play.Do("touch 900 300 0.5");
		Assert.True(Player.position.x > x + 1);

		Play.Do("wait 2");
		float z = Player.position.z;
		// meters grows more slowly than z: between z / 2.4 − 1 and z / 2.
		Assert.InRange(Game.meters, (int)(z / 2.4f) - 1, (int)(z / 2));
		Assert.Equal("Numbers/" + Game.meters % 10, Digit("Meters", 1));
		Assert.Equal("Numbers/" + Game.meters / 10 % 10, Digit("Meters", 10));
		// The camera follows 2.5 units ahead of the Player in z.
		Assert.Equal(z + 2.5f, Play.Find("Camera").transform.position.z, 3);
	}

	[Fact]
	public void TheTimeRunsDownAndAtZeroTheRunEndsAndTheMenuReturns()
	{
		Play.Start("game");
		Play.Do("wait 2.5");
		float start = Health.remainingTime;
		Play.Do("wait 1");
		Assert.Equal(start - 1, Health.remainingTime, 1);
		// The k key takes about five seconds off the remaining time, and i gives them back.
		Play.Do("key k");
		Assert.Equal(start - 6.07f, Health.remainingTime, 1);
		Play.Do("key i");
		Assert.Equal(start - 1.1f, Health.remainingTime, 1);

		Play.Do("key k", "key k", "key k", "key k");
		Assert.Contains("HealthBar/HB_sad", Play.Do("gui"));
		// The second recorded GUI draw is the bar's fill, and its width against the first draw's
		// width matches health / maxHealth.
		Assert.Equal(Health.health / Health.maxHealth, Host.GuiDraws[1].Key.width / Host.GuiDraws[0].Key.width, 2);
		// While the health bar is sad, the helicopter must close in on the Player.
		float distance = Player.position.z - Play.Find("Helicopter").transform.position.z;
		Play.Do("wait 2");
		Assert.True(Player.position.z - Play.Find("Helicopter").transform.position.z < distance - 1);

		Play.Do("key k", "key k");
		Assert.Contains("HealthBar/HB_dead", Play.Do("gui"));
		Assert.False(Play.Get<CharacterDriver>("Player").enabled);
		int meters = Play.Controller.meters;
		Assert.True(meters > 0);
		Assert.Equal(Game.meters, meters);
		// The menu must return between 2.9 and 3.1 s after the run ends, with the meters already
		// saved.
		Play.Do("wait 2.9");
		Assert.Equal("game", Host.LoadedScene);
		Play.Do("wait 0.2");
		Assert.Equal("menu", Host.LoadedScene);
		Assert.Equal(meters, PlayerPrefs.GetInt("meters"));
	}

	[Fact]
	public void CoinsCountByValueAndKindAndTenGiveTheCoinsBonus()
	{
		Play.Start("game");
		Play.Do("wait 2.5");
		Transform coin = Play.Find("Coin2").transform.FindChild("Coin");
		// Coin2 adds 2. The coin's shadow is hidden while its sound plays and shows again by 0.6
		// s.
		Play.Do("hit Coin2");
		Assert.True(coin.audio.isPlaying);
		Assert.False(coin.FindChild("Shadow").renderer.enabled);
		Play.Do("wait 0.6");
		Assert.True(coin.FindChild("Shadow").renderer.enabled);
		Assert.Equal(2, Game.coins);
		Assert.Equal("Numbers/2", Digit("Coins", 1));

		Play.Do("hit Coin1", "hit Coin3", "wait 0.6");
		// Coin1 and Coin3 bring the total to 2 + 1 + 3 = 6, one of each kind.
		Assert.Equal(new[] { 6, 1, 1, 1 }, new[] { Play.Controller.coins, Play.Controller.bronzeCoins, Play.Controller.silverCoins, Play.Controller.goldCoins });
		Assert.Null(Play.Find("BonusText").renderer.material.mainTexture);

		// Two more Coin3 bring the total to 12. The bonus for crossing ten is measured between the
		// two 0.3 s waits, adding about 4.7 seconds.
		Play.Do("hit Coin3", "wait 0.6");
		Play.Do("hit Coin3", "wait 0.3");
		float time = Health.remainingTime;
		Play.Do("wait 0.3");
		Assert.Equal(12, Game.coins);
		Assert.Equal("Numbers/1", Digit("Coins", 10));
		Assert.Equal("PopupBonus/BonusTextures/coinsBonus", Play.Texture("BonusText"));
		Assert.Equal(time + 4.7f, Health.remainingTime, 1);
	}

	[Fact]
	public void ChocolateSpeedsUpForFiveSecondsAndItsAchievementPopsUp()
	{
		Play.Start("game");
		// The 30th chocolate is picked up during the run, so its achievement pops up within a
		// second.
		Play.Controller.chocolateCounter = 29;
		Play.Do("wait 2.5");
		Assert.Equal(1, Pace(), 3);
		Play.Do("hit Chocolate");
		Assert.Equal(30, Play.Controller.chocolateCounter);
		Assert.Equal(1.7f, Pace(), 3);
		Play.Do("wait 1");
		Assert.EndsWith("Achievement7", Play.Texture("PopupText"));
		Assert.EndsWith("Icon7", Play.Texture("PopupIcon"));
		Play.Do("wait 4");
		Assert.Equal(1, Pace(), 3);
	}

	[Fact]
	public void GlueAndLoudspeakerSlowThePlayerOnlyWhileInside()
	{
		Play.Start("game");
		// Each slowdown lasts only until the matching leave command.
		Play.Do("wait 2.5", "hit Glue");
		Assert.Equal(0.2f, Pace(), 3);
		Play.Do("leave Glue", "hit Loudspeaker");
		Assert.Equal(0.5f, Pace(), 3);
		Play.Do("leave Loudspeaker");
		Assert.Equal(1, Pace(), 3);
	}

	[Fact]
	public void AShieldSavesFromTheTrainForFiveSeconds()
	{
		Play.Start("game");
		// The shield is picked up before the train hits, so the driver stays enabled and the train
		// is pushed aside.
		Play.Do("wait 2.5", "hit Shield_Pickup", "hit Train");
		Assert.True(Play.Find("Shield").renderer.enabled);
		Assert.Equal(1, Play.Controller.shieldCounter);
		Assert.True(Play.Get<CharacterDriver>("Player").enabled);

		Transform train = Play.Find("Train").transform;
		float x = train.position.x;
		Play.Do("wait 5");
		Assert.False(Play.Find("Shield").renderer.enabled);
		Assert.True(train.position.x > x + 5);
		// Placed just inside x = 20, the train crosses the edge on the next frame and reappears
		// beyond −19.
		train.position = new Vector3(19.99f, 0, train.position.z);
		Host.Frame();
		Assert.True(train.position.x < -19);

		Play.Do("hit Train");
		Assert.False(Play.Get<CharacterDriver>("Player").enabled);
	}

	[Fact]
	public void EveryHundredMetersAndEveryTenCoinsGiveTheirBonus()
	{
		Play.Start("game");
		GameController game = Game;
		// 99 meters give no bonus. The 100th shows the meters bonus and sets health to 0.05.
		for (int i = 0; i < 99; i++)
			game.addMeters();
		Assert.Null(Play.Find("BonusText").renderer.material.mainTexture);
		game.addMeters();
		Assert.Equal("PopupBonus/BonusTextures/metersBonus", Play.Texture("BonusText"));
		Assert.Equal(0.05f, Health.health, 3);

		Play.Do("wait 1.1");
		// Nine coins leave the meters bonus on show. The tenth brings the coins bonus and raises
		// health to 0.1.
		game.addCoins(3);
		game.addCoins(3);
		game.addCoins(3);
		Assert.Equal("PopupBonus/BonusTextures/metersBonus", Play.Texture("BonusText"));
		game.addCoins(1);
		Assert.Equal("PopupBonus/BonusTextures/coinsBonus", Play.Texture("BonusText"));
		Assert.Equal(0.1f, Health.health, 3);
	}

	[Fact]
	public void EachMeterSpeedsThePlayerUpToEleven()
	{
		Play.Start("game");
		CharacterDriver driver = Play.Get<CharacterDriver>("Player");
		// One meter makes walkSpeed 4.04. After 301 meters it stays between 11 and 11.12.
		Game.addMeters();
		Assert.Equal(4.04f, driver.walkSpeed, 3);
		for (int i = 0; i < 300; i++)
			Game.addMeters();
		Assert.InRange(driver.walkSpeed, 11f, 11.12f);
	}
}
