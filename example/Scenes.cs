// The host's part: the scenes and prefabs that Unity would load for the game's scripts, with the object names the
// scripts look for. Art is blank; only prefabs that carry scripts are registered, Resources makes up the rest.
using System;
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Scenes are registered by name and build index, and assets by the path that Resources.Load is
	/// given. Each prefab is built through the callback it is given.
	/// </summary>
	public static void Register()
	{
		Host.AddScene("menu", 0, Menu);
		Host.AddScene("game", 1, Game);
		Host.AddScene("effects", 2, Effects);
		Host.AddAsset("Pause_Screen", Host.Prefab("Pause_Screen", PauseScreen));
		Host.AddAsset("Pause_Button", Host.Prefab("Pause_Button", go => Add(go, typeof(GUITexture), typeof(Pause_Start))));
		Host.AddAsset("Hint", Host.Prefab("Hint", go => Add(go, typeof(GUITexture))));
		Host.AddAsset("Glue/Glue", Host.Prefab("Glue/Glue", go => Add(go, typeof(GlueSlow))));
		Host.AddAsset("Train/Train", Host.Prefab("Train/Train", go => Add(go, typeof(RunningTrane), typeof(RunHisAssOver))));
		Host.AddAsset("Car/Car", Host.Prefab("Car/Car", go => Add(go, typeof(RunHisAssOver))));
		Host.AddAsset("Loudspeaker/Loudspeaker", Host.Prefab("Loudspeaker/Loudspeaker", go => Add(go, typeof(LoudspeakerSlow))));
	}

	static GameObject Add(GameObject go, params Type[] components)
	{
		foreach (Type component in components)
			go.AddComponent(component);
		return go;
	}

	static GameObject Make(string name, params Type[] components) { return Add(new GameObject(name), components); }

	/// <summary>
	/// The child is placed at its parent's own position; callers that move it afterwards set its
	/// world position.
	/// </summary>
	static GameObject Child(GameObject parent, string name, params Type[] components)
	{
		GameObject child = Make(name, components);
		child.transform.parent = parent.transform;
		child.transform.localPosition = Vector3.zero;
		return child;
	}

	static T Get<T>(GameObject go) where T : Component { return go.GetComponent<T>(); }

	// A clip of this length whose events all come at its end.
	static Animation Animate(GameObject go, float length, bool playAutomatically, params string[] events)
	{
		Animation animation = go.AddComponent<Animation>();
		animation.playAutomatically = playAutomatically;
		// The clip is named after the object and carries no curves, only a length and events.
		animation.clip = new AnimationClip { name = go.name, length = length };
		foreach (string functionName in events)
			animation.clip.AddEvent(new AnimationEvent { time = length, functionName = functionName });
		return animation;
	}

	// number_1, number_10 ... up to top, each a digit.
	static void Numbers(string name, Type display, int top, float y, params Type[] digit)
	{
		GameObject numbers = Make(name, display);
		// place grows tenfold until it passes top: a top of 10000 gives number_1 to number_10000,
		// which is five digits, with i running from 0 to 4.
		for (int place = 1, i = 0; place <= top; place *= 10, i++)
		{
			GameObject number = Child(numbers, "number_" + place, digit);
			PositionGUItexture position = Get<PositionGUItexture>(number);
			// Only digit types that include PositionGUItexture are placed; the menu's
			// Achievements_Qty digits use NumberChanger and Renderer and are left where they are.
			if (position != null)
			{
				// Digits run right to left: i 0, the ones digit, sits at 0.95 and i 4 at 0.79.
				position.positionX = 0.95f - 0.04f * i;
				position.positionY = y;
				position.sizeX = 0.04f;
				position.sizeY = 0.06f;
			}
		}
	}

	/// <summary>
	/// The popup and the music are built in both the menu and the game.
	/// </summary>
	static void Shared()
	{
		GameObject popup = Make("Popup", typeof(popUp));
		// Both events come at 1.5 seconds and fire in the order given, killMe and then next,
		// because AddEvent inserts a new event after any earlier ones with the same time.
		Animate(popup, 1.5f, false, "killMe", "next");
		Child(popup, "PopupText", typeof(popUpTextCTRL), typeof(Renderer));
		Child(popup, "PopupIcon", typeof(popUpIconCTRL), typeof(Renderer));

		MusicMixer mixer = Get<MusicMixer>(Make("Music", typeof(MusicMixer), typeof(Background_Music_Control)));
		mixer.m_autoStart = true;
		// Each length is samples at 44100 per second: 44100 × 90 gives a 90 second theme and 44100
		// × 60 a 60 second one.
		mixer.m_playlist = new[] { AudioClip.Create("Music/Theme1", 44100 * 90, 2, 44100, false, false), AudioClip.Create("Music/Theme2", 44100 * 60, 2, 44100, false, false) };
	}

	static void Menu()
	{
		GameObject camera = Make("Camera", typeof(Camera), typeof(Camera_move), typeof(Camera_Trigger));
		// The MainCamera tag is what lets Camera.mainCamera find this camera.
		camera.tag = "MainCamera";
		camera.transform.position = new Vector3(0, 4.8f, 0);
		Shared();
		// 11025 samples at 44100 Hz make a quarter-second pin sound.
		Make("Sound", typeof(AudioSource), typeof(Sound_Volume_Set)).audio.clip = AudioClip.Create("Sounds/Pin", 11025, 1, 44100, false, false);

		Make("Button_Play", typeof(Button_Play_Pressed), typeof(Renderer));
		Make("Button_Exit", typeof(Button_Exit_Pressed), typeof(Renderer), typeof(Collider));
		Area(Make("Button_Settings", typeof(Button_Settings_Pressed)), 1, 0);
		Area(Make("Button_Results", typeof(Button_Results_Pressed)), -1, 0);
		Area(Make("Button_Reset", typeof(Button_Reset_Pressed)), 0, 1);
		Area(Make("Button_Premium", typeof(Button_Premium_Pressed)), 0, -1);
		foreach (string side in new[] { "Top", "Bot", "Right", "Left" })
		{
			// Each back button gets exactly one side flag set, taken from its name.
			Button_Back_Pressed back = Get<Button_Back_Pressed>(Area(Make("Button_Back_" + side, typeof(Button_Back_Pressed)), 0, 0));
			back.top = side == "Top";
			back.bot = side == "Bot";
			back.right = side == "Right";
			back.left = side == "Left";
		}
		Area(Make("Button_Yes", typeof(Button_Yes_Pressed)), 0, 0);
		Area(Make("Button_No", typeof(Button_no_Pressed)), 0, 0);
		Make("Button_Fingers", typeof(Button_Fingers_Pressed), typeof(Renderer));
		Make("Button_Acel", typeof(Button_Acel_Pressed), typeof(Renderer));

		Make("Music_Icon", typeof(Music_Icon), typeof(Renderer));
		Make("Sound_Icon", typeof(Sound_Icon), typeof(Renderer));
		for (int i = 1; i <= 5; i++)
		{
			// Pin i stands for level i × 0.2, from 0.2 for pin 1 up to 1.0 for pin 5.
			Get<Pin_Music_Control>(Make("Pin_Music_" + i, typeof(Pin_Music_Control), typeof(Renderer))).prog = i * 0.2f;
			Get<Pin_Sound_Control>(Make("Pin_Sound_" + i, typeof(Pin_Sound_Control), typeof(Renderer))).prog = i * 0.2f;
		}

		GameObject wait = Make("PleaseWait", typeof(Renderer), typeof(Loading));
		// The waiting screen starts hidden, with its script off.
		wait.renderer.enabled = false;
		Loading loading = Get<Loading>(wait);
		loading.enabled = false;
		// Loading must keep public fields named LoadTex1 to LoadTex11; GetField returns null for
		// any other name, and SetValue then throws.
		for (int i = 1; i <= 11; i++)
			typeof(Loading).GetField("LoadTex" + i).SetValue(loading, Resources.Load("PleaseWait/Loading" + i));

		// A top of 10000 gives five digits for the achievement count.
		Numbers("Achievements_Qty", typeof(NumbersCTRL), 10000, 0, typeof(NumberChanger), typeof(Renderer));
		Get<Load_lvl>(Make("Level_1", typeof(Load_lvl))).lvl = 1;
		Get<WingdCTRL>(Make("Wings", typeof(WingdCTRL))).speed = 90;
		Make("Tree", typeof(UpDown), typeof(Renderer)).transform.position = new Vector3(0, 0, 5.8f);
		Make("Controller", typeof(popUpCreator), typeof(popUpBonusCreator), typeof(Controller_script));
	}

	// The button takes the camera to its area; 0,0 is the main screen.
	static GameObject Area(GameObject button, float x, float z)
	{
		Camera_relative_position area = Get<Camera_relative_position>(Add(button, typeof(Renderer), typeof(Camera_relative_position)));
		area.x = x;
		area.z = z;
		return button;
	}

	/// <summary>
	/// Builds the game scene. The player's driving, health and bar start switched off, and
	/// GameController.StartGame switches them on; the Controller and Player names here are the ones
	/// GameController and TerrainOperator look up.
	/// </summary>
	static void Game()
	{
		GameObject camera = Make("Camera", typeof(Camera), typeof(CameraCTRL), typeof(CameraScaling));
		camera.tag = "MainCamera";
		camera.transform.position = new Vector3(0, 15, 2.5f);
		Animation cameraAnimation = Animate(camera, 2, false);
		GameObject intro = Make("Intro", typeof(startAnimactionCRTL));
		Get<startAnimactionCRTL>(intro).animationForCamera = cameraAnimation;
		// Intro plays by itself and fires startAnimationCamera at 0 seconds and startGameGUI at 2.
		// The event at time 0 is inserted ahead of the one at 2, because no existing event has a
		// time of 0 or less.
		Animate(intro, 2, true, "startGameGUI").clip.AddEvent(new AnimationEvent { time = 0, functionName = "startAnimationCamera" });

		GameObject player = Make("Player", typeof(CharacterController), typeof(CharacterDriver), typeof(HealthPlayer), typeof(BarDisplay), typeof(animationMove), typeof(Renderer));
		player.tag = "Player";
		player.transform.position = new Vector3(0, 1.39f, 0);
		Get<CharacterDriver>(player).enabled = false;
		Get<HealthPlayer>(player).enabled = false;
		Get<BarDisplay>(player).enabled = false;
		Child(player, "Shield", typeof(PlayerShieldCTRL), typeof(Renderer)).renderer.enabled = false;
		Make("Helicopter", typeof(HeliCTRL)).transform.position = new Vector3(0, 5, -20);
		Make("HelicopterTexture");
		// A top of 100000 gives six digits; the meter row sits at 0.9 and the coin row just below
		// it at 0.8.
		Numbers("Meters", typeof(NumbersCTRLonGUI), 100000, 0.9f, typeof(GUITexture), typeof(NumberChangeronGUI), typeof(PositionGUItexture));
		Numbers("Coins", typeof(NumbersCTRLonGUI), 100000, 0.8f, typeof(GUITexture), typeof(NumberChangeronGUI), typeof(PositionGUItexture));
		Make("Pause_Button", typeof(GUITexture), typeof(Pause_Start));

		for (int value = 1; value <= 3; value++)
		{
			GameObject coin = Make("Coin" + value);
			// The coins line up along the road: value 1 at (-2, 0, 15), 2 at (0, 0, 20) and 3 at
			// (2, 0, 25).
			coin.transform.position = new Vector3(value * 2 - 4, 0, 10 + 5 * value);
			GameObject item = Child(coin, "Coin", typeof(CoinCTRL), typeof(AudioSource), typeof(Animation2d), typeof(Renderer));
			// The value decides how GameController.addCoins counts the coin: 1 as bronze, 2 as
			// silver and 3 as gold.
			Get<CoinCTRL>(item).coinValue = value;
			Animate(item, 0.5f, false, "KillMe");
			Child(item, "Shadow", typeof(ShadowController), typeof(Renderer));
		}
		Child(Make("Chocolate"), "ChocolateBar", typeof(ChocolateBoost), typeof(Renderer)).transform.position = new Vector3(1, 0, 30);
		Child(Make("Shield_Pickup"), "ShieldItem", typeof(ShieldCTRL), typeof(Renderer)).transform.position = new Vector3(-1, 0, 35);
		Make("Glue", typeof(GlueSlow));
		Make("Loudspeaker", typeof(LoudspeakerSlow));
		Make("Train", typeof(RunningTrane), typeof(RunHisAssOver)).transform.position = new Vector3(0, 0, 40);
		// TerrainOperator starts laying obstacles from this z of 20.
		Make("Terrain", typeof(DataBase), typeof(TerrainOperator)).transform.position = new Vector3(0, 0, 20);

		GameObject bonus = Make("PopupBonus", typeof(popUpBonus));
		Animate(bonus, 1, false, "next");
		Child(bonus, "BonusText", typeof(popUpBonusCTRL), typeof(Renderer));
		Shared();
		Make("GameController", typeof(GameController));
		Make("Controller", typeof(popUpCreator), typeof(popUpBonusCreator), typeof(Controller_script));
	}

	/// <summary>
	/// The pause screen gets one child per button script, each named after its type and carrying a
	/// GUITexture.
	/// </summary>
	static void PauseScreen(GameObject screen)
	{
		foreach (Type button in new[] { typeof(Return_To_Level), typeof(Restart_Level_Script), typeof(Return_To_Menu), typeof(Help_Button), typeof(Preview_Button), typeof(Mute_UnMute) })
			Child(screen, button.Name, typeof(GUITexture), button);
	}

	static void Effects()
	{
		GameObject effects = Make("Effects", typeof(ShowAllEffect), typeof(GUIText));
		ShowAllEffect show = Get<ShowAllEffect>(effects);
		show.Text1 = effects.GetComponent<GUIText>();
		// Every name in EffectName gets a blank prefab whose transform goes into the Effect slot
		// with the same index, so Effect needs at least as many slots.
		for (int i = 0; i < show.EffectName.Length; i++)
			show.Effect[i] = Host.Prefab(show.EffectName[i], go => { }).transform;
	}
}
