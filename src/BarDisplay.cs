/*
 * Draws a HUD with Unity's immediate-mode GUI: an energy bar, a face icon and a four-digit
 * countdown clock. Start loads the textures from Resources, and init sets the maximum and current
 * energy. After that, OnGUI runs on each GUI event. It draws the bar background, clips the
 * foreground to the energy fraction, calls clock inside the same group, then picks a face by which
 * third of the maximum the energy is in. playerEnergy is rewritten from outside between draws.
 * clock reads the remaining seconds from the HealthPlayer on the same object. In the lowest third,
 * OnGUI also pulses the clock's size.
 */
using InternalYieldInstruction = UnityEngine.YieldInstruction;
using System;
using Boo.Lang.Runtime;

[System.Serializable]
public class BarDisplay : UnityEngine.MonoBehaviour
{
	private UnityEngine.Texture2D mainImage;

	private UnityEngine.Texture2D fgImage;

	private UnityEngine.Texture2D HappySmile;

	private UnityEngine.Texture2D HappyDead;

	private UnityEngine.Texture2D HappyNeutral;

	private UnityEngine.Texture2D HappySad;

	private UnityEngine.Texture2D Lights;

	private UnityEngine.Texture2D LightsOff;

	/// <summary>
	/// Current energy drawn by the bar and compared with maxEnergy to pick the face; HealthPlayer
	/// overwrites it on every Update.
	/// </summary>
	public float playerEnergy;

	/// <summary>
	/// Set only by init and used as the denominator of the bar's fill ratio, so init must run with
	/// a nonzero value before OnGUI draws.
	/// </summary>
	private float maxEnergy;

	/// <summary>
	/// Scratch values rebuilt on each clock call: the remaining seconds, rounded up, then split
	/// into minutes and seconds; displayMinutes and displaySeconds are used up digit by digit as
	/// clock draws them.
	/// </summary>
	private float restSeconds;

	private int roundedRestSeconds;

	private int displaySeconds;

	private int displayMinutes;

	/// <summary>
	/// Bar origin as fractions of screen width (X) and height (Y); the face icon is placed from the
	/// same two values.
	/// </summary>
	private float X = 0.38F;

	private float Y = 0.01F;

	/// <summary>
	/// Bar scale: the drawn bar is 0.8333333 × sizeX of the screen width by sizeY of the height, so
	/// the defaults give a quarter of the width by a tenth of the height.
	/// </summary>
	private float sizeX = 0.3F;

	private float sizeY = 0.1F;

	/// <summary>
	/// Clock scale factors: every digit offset and digit size is multiplied by these, so changing
	/// them moves and resizes all four digits together; OnGUI overwrites them while energy is low.
	/// </summary>
	private float sizeXClock = 0.3F;

	private float sizeYClock = 0.1F;

	/// <summary>
	/// Horizontal offsets of the four clock digits (minute tens, minute ones, second tens, second
	/// ones) and their shared vertical offset, before scaling by sizeXClock or sizeYClock; with the
	/// defaults the digits start 0.036, 0.075, 0.138 and 0.177 of screen width, and 0.023 of
	/// height, from the bar's origin.
	/// </summary>
	private float clockStartPositionX1000 = 0.12F;

	private float clockStartPositionX0100 = 0.25F;

	private float clockStartPositionX0010 = 0.46F;

	private float clockStartPositionX0001 = 0.59F;

	private float clockStartPositionY = 0.23F;

	private int count = 40;

	/// <summary>
	/// Face icon size as fractions of screen width and height.
	/// </summary>
	private float sizeSmilleX = 0.08F;

	private float sizeSmilleY = 0.09231F;

	/// <summary>
	/// Counts OnGUI calls while energy is in the lowest third and drives the clock pulse; it is not
	/// reset when energy leaves that band.
	/// </summary>
	private int state;

	private float sizeLightX = 0.08F;

	private float sizeLightY = 0.135F;

	/// <summary>
	/// Digit textures, loaded in Start and picked by clock for each of the four positions.
	/// </summary>
	private UnityEngine.Texture2D N1;

	private UnityEngine.Texture2D N2;

	private UnityEngine.Texture2D N3;

	private UnityEngine.Texture2D N4;

	private UnityEngine.Texture2D N5;

	private UnityEngine.Texture2D N6;

	private UnityEngine.Texture2D N7;

	private UnityEngine.Texture2D N8;

	private UnityEngine.Texture2D N9;

	private UnityEngine.Texture2D N0;

	/// <summary>
	/// Loads every texture the HUD draws by Resources path; the as-cast leaves a field null when an
	/// asset is missing or is not a Texture2D.
	/// </summary>
	public virtual void Start()
	{
		mainImage = UnityEngine.Resources.Load("HealthBar/happyBar") as UnityEngine.Texture2D;
		fgImage = UnityEngine.Resources.Load("HealthBar/Happy") as UnityEngine.Texture2D;
		HappySmile = UnityEngine.Resources.Load("HealthBar/HB_smile") as UnityEngine.Texture2D;
		HappyDead = UnityEngine.Resources.Load("HealthBar/HB_dead") as UnityEngine.Texture2D;
		HappyNeutral = UnityEngine.Resources.Load("HealthBar/HB_neutral") as UnityEngine.Texture2D;
		HappySad = UnityEngine.Resources.Load("HealthBar/HB_sad") as UnityEngine.Texture2D;
		N1 = UnityEngine.Resources.Load("Numbers/1") as UnityEngine.Texture2D;
		N2 = UnityEngine.Resources.Load("Numbers/2") as UnityEngine.Texture2D;
		N3 = UnityEngine.Resources.Load("Numbers/3") as UnityEngine.Texture2D;
		N4 = UnityEngine.Resources.Load("Numbers/4") as UnityEngine.Texture2D;
		N5 = UnityEngine.Resources.Load("Numbers/5") as UnityEngine.Texture2D;
		N6 = UnityEngine.Resources.Load("Numbers/6") as UnityEngine.Texture2D;
		N7 = UnityEngine.Resources.Load("Numbers/7") as UnityEngine.Texture2D;
		N8 = UnityEngine.Resources.Load("Numbers/8") as UnityEngine.Texture2D;
		N9 = UnityEngine.Resources.Load("Numbers/9") as UnityEngine.Texture2D;
		N0 = UnityEngine.Resources.Load("Numbers/0") as UnityEngine.Texture2D;
	}

	/// <summary>
	/// Sets the maximum and the current energy to the same value, so the bar starts full and the
	/// face starts in the top band; HealthPlayer.init calls this.
	/// </summary>
	public virtual void init(float helath)
	{
		maxEnergy = helath;
		playerEnergy = helath;
	}

	/// <summary>
	/// OnGUI can run several times per frame, once per GUI event, so the pulse counter below
	/// advances per call rather than per frame.
	/// </summary>
	public virtual void OnGUI()
	{
		// Opens a group at the bar's top-left corner; with the default sizes the extra terms add
		// 0.001 of width and 0.018 of height, so on 1920×1080 the origin is about (731.5, 30.2),
		// and everything drawn inside, clock included, is relative to it.
		UnityEngine.GUI.BeginGroup(new UnityEngine.Rect(UnityEngine.Screen.width * (X + 0.001F * sizeX / 0.3F), UnityEngine.Screen.height * (Y + 0.018F * sizeY / 0.1F), UnityEngine.Screen.width, UnityEngine.Screen.height));
		// Background bar at full size: 0.25 of width by 0.1 of height with the defaults, 480×108
		// on a 1920×1080 screen.
		UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width * (0.8333333F * sizeX), UnityEngine.Screen.height * (1F * sizeY)), mainImage);
		// Inner group clips drawing to the energy fraction of the bar's width; energy 1.5 of a
		// maximum of 3 keeps 240 of 480 pixels.
		UnityEngine.GUI.BeginGroup(new UnityEngine.Rect(0, 0, playerEnergy / maxEnergy * (UnityEngine.Screen.width * (0.8333333F * sizeX)), UnityEngine.Screen.height * (1F * sizeY)));
		// The foreground is drawn at full bar size, so the clip shows its left part instead of
		// squeezing the whole texture.
		UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width * (0.8333333F * sizeX), UnityEngine.Screen.height * (1F * sizeY)), fgImage);
		UnityEngine.GUI.EndGroup();
		// Closing the clip group first lets the digits use the whole bar area; clock still runs
		// inside the outer group, so its offsets are measured from the bar's origin, while the
		// face below uses screen coordinates.
		clock();
		UnityEngine.GUI.EndGroup();
		// Faces are checked from the top band down: with maxEnergy 3, energy 0 or less is dead,
		// below 1 sad, below 2 neutral, and 2 or more happy; each face sits 0.036 of width left of
		// X and 0.025 of height below Y.
		if (playerEnergy <= 0)
		{
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width * (X - 0.036F), UnityEngine.Screen.height * (Y + 0.025F), UnityEngine.Screen.width * sizeSmilleX, UnityEngine.Screen.height * sizeSmilleY), HappyDead);
		}
		else if (playerEnergy < maxEnergy / 3)
		{
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width * (X - 0.036F), UnityEngine.Screen.height * (Y + 0.025F), UnityEngine.Screen.width * sizeSmilleX, UnityEngine.Screen.height * sizeSmilleY), HappySad);

			// Pulse: state rises on every call in this band; values 1–39 enlarge the clock, 40–79
			// restore the defaults, and at 80 it wraps to 0. That call keeps the default geometry,
			// and the next call starts the enlarged phase again.
			state++;
			if (state < 40)
			{
				// Enlarged geometry: the minute-tens digit moves from 0.036 to 0.0315 of width and
				// grows from 0.04 to 0.042 wide, and the row rises from 0.023 to about 0.0213 of
				// height.
				sizeXClock = 0.315F;
				sizeYClock = 0.112F;
				
				clockStartPositionX1000 = 0.1F;
				clockStartPositionX0100 = 0.23F;
				clockStartPositionX0010 = 0.44F;
				clockStartPositionX0001 = 0.57F;
				clockStartPositionY = 0.19F;
			}
			else if (state >= 40 && state < 80)
			{
				// Default geometry, matching the field initialisers.
				sizeXClock = 0.3F;
				sizeYClock = 0.1F;
				
				clockStartPositionX1000 = 0.12F;
				clockStartPositionX0100 = 0.25F;
				clockStartPositionX0010 = 0.46F;
				clockStartPositionX0001 = 0.59F;
				clockStartPositionY = 0.23F;
			}
			else if( state == 80)
				state = 0;
		}
		else if (playerEnergy < maxEnergy / 3 * 2)
		{
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width * (X - 0.036F), UnityEngine.Screen.height * (Y + 0.025F), UnityEngine.Screen.width * sizeSmilleX, UnityEngine.Screen.height * sizeSmilleY), HappyNeutral);
		}
		else
		{
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width * (X - 0.036F), UnityEngine.Screen.height * (Y + 0.025F), UnityEngine.Screen.width * sizeSmilleX, UnityEngine.Screen.height * sizeSmilleY), HappySmile);
		}
	}

	/// <summary>
	/// Reads the remaining time, rounds it up to whole seconds, splits it into minutes and seconds,
	/// and draws four digit textures. Each digit block picks its texture through a descending
	/// if-chain and subtracts the drawn value, so the next block sees only the remainder. Example:
	/// 754.3 s rounds to 755, which is 12 min 35 s, and the blocks draw 1, 2, 3, 5.
	/// </summary>
	public virtual void clock()
	{

		// Needs a HealthPlayer on the same GameObject; without one the cast gives null and reading
		// remainingTime throws.
		restSeconds = ((HealthPlayer) ((UnityEngine.Component) ((UnityEngine.Component) this).transform).GetComponent(typeof(HealthPlayer))).remainingTime;
		// Rounding up keeps 00:00 from showing while any time is left: 0.2 s shows 00:01 and 59.2
		// s shows 01:00. Negative time gives zero or negative parts, which fail every >= test
		// below, so every position draws 0.
		roundedRestSeconds = UnityEngine.Mathf.CeilToInt(restSeconds);
		displaySeconds = roundedRestSeconds % 60;
		displayMinutes = roundedRestSeconds / 60;
		// Minute tens digit; with fewer than 10 minutes a 0 is drawn.
		if (displayMinutes >= 10)
		{
			if (displayMinutes / 10 >= 6)
			{
				// Every digit is 0.13333334 × sizeXClock of width by 0.5 × sizeYClock of height,
				// which is 0.04 by 0.05 of the screen at the default scales; only the x offset
				// differs between the four positions.
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width * (clockStartPositionX1000 * sizeXClock), UnityEngine.Screen.height * (clockStartPositionY * sizeYClock), UnityEngine.Screen.width * (0.13333334F * sizeXClock), UnityEngine.Screen.height * (0.5F * sizeYClock)), N6);
				displayMinutes -= 60;
			}
			else if (displayMinutes / 10 >= 5)
			{
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width * (clockStartPositionX1000 * sizeXClock), UnityEngine.Screen.height * (clockStartPositionY * sizeYClock), UnityEngine.Screen.width * (0.13333334F * sizeXClock), UnityEngine.Screen.height * (0.5F * sizeYClock)), N5);
				displayMinutes -= 50;
			}
			else if (displayMinutes / 10 >= 4)
			{
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width * (clockStartPositionX1000 * sizeXClock), UnityEngine.Screen.height * (clockStartPositionY * sizeYClock), UnityEngine.Screen.width * (0.13333334F * sizeXClock), UnityEngine.Screen.height * (0.5F * sizeYClock)), N4);
				displayMinutes -= 40;
			}
			else if (displayMinutes / 10 >= 3)
			{
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width * (clockStartPositionX1000 * sizeXClock), UnityEngine.Screen.height * (clockStartPositionY * sizeYClock), UnityEngine.Screen.width * (0.13333334F * sizeXClock), UnityEngine.Screen.height * (0.5F * sizeYClock)), N3);
				displayMinutes -= 30;
			}
			else if (displayMinutes / 10 >= 2)
			{
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width * (clockStartPositionX1000 * sizeXClock), UnityEngine.Screen.height * (clockStartPositionY * sizeYClock), UnityEngine.Screen.width * (0.13333334F * sizeXClock), UnityEngine.Screen.height * (0.5F * sizeYClock)), N2);
				displayMinutes -= 20;
			}
			else if (displayMinutes / 10 >= 1)
			{
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width * (clockStartPositionX1000 * sizeXClock), UnityEngine.Screen.height * (clockStartPositionY * sizeYClock), UnityEngine.Screen.width * (0.13333334F * sizeXClock), UnityEngine.Screen.height * (0.5F * sizeYClock)), N1);
				displayMinutes -= 10;
			}
		}
		else
		{
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width * (clockStartPositionX1000 * sizeXClock), UnityEngine.Screen.height * (clockStartPositionY * sizeYClock), UnityEngine.Screen.width * (0.13333334F * sizeXClock), UnityEngine.Screen.height * (0.5F * sizeYClock)), N0);
		}
		// Minute ones digit: displayMinutes now holds only what the tens branch left (12 became
		// 2), so the chain from 9 down to 1 matches it exactly.
		if (displayMinutes >= 1)
		{
			if (displayMinutes >= 9)
			{
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width * (clockStartPositionX0100 * sizeXClock), UnityEngine.Screen.height * (clockStartPositionY * sizeYClock), UnityEngine.Screen.width * (0.13333334F * sizeXClock), UnityEngine.Screen.height * (0.5F * sizeYClock)), N9);
				displayMinutes -= 9;
			}
			else if (displayMinutes >= 8)
			{
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width * (clockStartPositionX0100 * sizeXClock), UnityEngine.Screen.height * (clockStartPositionY * sizeYClock), UnityEngine.Screen.width * (0.13333334F * sizeXClock), UnityEngine.Screen.height * (0.5F * sizeYClock)), N8);
				displayMinutes -= 8;
			}
			else if (displayMinutes >= 7)
			{
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width * (clockStartPositionX0100 * sizeXClock), UnityEngine.Screen.height * (clockStartPositionY * sizeYClock), UnityEngine.Screen.width * (0.13333334F * sizeXClock), UnityEngine.Screen.height * (0.5F * sizeYClock)), N7);
				displayMinutes -= 7;
			}
			else if (displayMinutes >= 6)
			{
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width * (clockStartPositionX0100 * sizeXClock), UnityEngine.Screen.height * (clockStartPositionY * sizeYClock), UnityEngine.Screen.width * (0.13333334F * sizeXClock), UnityEngine.Screen.height * (0.5F * sizeYClock)), N6);
				displayMinutes -= 6;
			}
			else if (displayMinutes >= 5)
			{
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width * (clockStartPositionX0100 * sizeXClock), UnityEngine.Screen.height * (clockStartPositionY * sizeYClock), UnityEngine.Screen.width * (0.13333334F * sizeXClock), UnityEngine.Screen.height * (0.5F * sizeYClock)), N5);
				displayMinutes -= 5;
			}
			else if (displayMinutes >= 4)
			{
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width * (clockStartPositionX0100 * sizeXClock), UnityEngine.Screen.height * (clockStartPositionY * sizeYClock), UnityEngine.Screen.width * (0.13333334F * sizeXClock), UnityEngine.Screen.height * (0.5F * sizeYClock)), N4);
				displayMinutes -= 4;
			}
			else if (displayMinutes >= 3)
			{
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width * (clockStartPositionX0100 * sizeXClock), UnityEngine.Screen.height * (clockStartPositionY * sizeYClock), UnityEngine.Screen.width * (0.13333334F * sizeXClock), UnityEngine.Screen.height * (0.5F * sizeYClock)), N3);
				displayMinutes -= 3;
			}
			else if (displayMinutes >= 2)
			{
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width * (clockStartPositionX0100 * sizeXClock), UnityEngine.Screen.height * (clockStartPositionY * sizeYClock), UnityEngine.Screen.width * (0.13333334F * sizeXClock), UnityEngine.Screen.height * (0.5F * sizeYClock)), N2);
				displayMinutes -= 2;
			}
			else if (displayMinutes >= 1)
			{
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width * (clockStartPositionX0100 * sizeXClock), UnityEngine.Screen.height * (clockStartPositionY * sizeYClock), UnityEngine.Screen.width * (0.13333334F * sizeXClock), UnityEngine.Screen.height * (0.5F * sizeYClock)), N1);
				displayMinutes--;
			}
		}
		else
		{
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width * (clockStartPositionX0100 * sizeXClock), UnityEngine.Screen.height * (clockStartPositionY * sizeYClock), UnityEngine.Screen.width * (0.13333334F * sizeXClock), UnityEngine.Screen.height * (0.5F * sizeYClock)), N0);
		}
		// Second tens digit at the third offset; for non-negative time displaySeconds is 0–59
		// here, and the same tens chain as for minutes applies.
		if (displaySeconds >= 10)
		{
			if (displaySeconds / 10 >= 6)
			{
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width * (clockStartPositionX0010 * sizeXClock), UnityEngine.Screen.height * (clockStartPositionY * sizeYClock), UnityEngine.Screen.width * (0.13333334F * sizeXClock), UnityEngine.Screen.height * (0.5F * sizeYClock)), N6);
				displaySeconds -= 60;
			}
			else if (displaySeconds / 10 >= 5)
			{
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width * (clockStartPositionX0010 * sizeXClock), UnityEngine.Screen.height * (clockStartPositionY * sizeYClock), UnityEngine.Screen.width * (0.13333334F * sizeXClock), UnityEngine.Screen.height * (0.5F * sizeYClock)), N5);
				displaySeconds -= 50;
			}
			else if (displaySeconds / 10 >= 4)
			{
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width * (clockStartPositionX0010 * sizeXClock), UnityEngine.Screen.height * (clockStartPositionY * sizeYClock), UnityEngine.Screen.width * (0.13333334F * sizeXClock), UnityEngine.Screen.height * (0.5F * sizeYClock)), N4);
				displaySeconds -= 40;
			}
			else if (displaySeconds / 10 >= 3)
			{
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width * (clockStartPositionX0010 * sizeXClock), UnityEngine.Screen.height * (clockStartPositionY * sizeYClock), UnityEngine.Screen.width * (0.13333334F * sizeXClock), UnityEngine.Screen.height * (0.5F * sizeYClock)), N3);
				displaySeconds -= 30;
			}
			else if (displaySeconds / 10 >= 2)
			{
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width * (clockStartPositionX0010 * sizeXClock), UnityEngine.Screen.height * (clockStartPositionY * sizeYClock), UnityEngine.Screen.width * (0.13333334F * sizeXClock), UnityEngine.Screen.height * (0.5F * sizeYClock)), N2);
				displaySeconds -= 20;
			}
			else if (displaySeconds / 10 >= 1)
			{
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width * (clockStartPositionX0010 * sizeXClock), UnityEngine.Screen.height * (clockStartPositionY * sizeYClock), UnityEngine.Screen.width * (0.13333334F * sizeXClock), UnityEngine.Screen.height * (0.5F * sizeYClock)), N1);
				displaySeconds -= 10;
			}
		}
		else
		{
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width * (clockStartPositionX0010 * sizeXClock), UnityEngine.Screen.height * (clockStartPositionY * sizeYClock), UnityEngine.Screen.width * (0.13333334F * sizeXClock), UnityEngine.Screen.height * (0.5F * sizeYClock)), N0);
		}
		// Second ones digit at the fourth offset; for 35 seconds the tens branch left 5, so N5 is
		// drawn.
		if (displaySeconds >= 1)
		{
			if (displaySeconds >= 9)
			{
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width * (clockStartPositionX0001 * sizeXClock), UnityEngine.Screen.height * (clockStartPositionY * sizeYClock), UnityEngine.Screen.width * (0.13333334F * sizeXClock), UnityEngine.Screen.height * (0.5F * sizeYClock)), N9);
				displaySeconds -= 9;
			}
			else if (displaySeconds >= 8)
			{
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width * (clockStartPositionX0001 * sizeXClock), UnityEngine.Screen.height * (clockStartPositionY * sizeYClock), UnityEngine.Screen.width * (0.13333334F * sizeXClock), UnityEngine.Screen.height * (0.5F * sizeYClock)), N8);
				displaySeconds -= 8;
			}
			else if (displaySeconds >= 7)
			{
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width * (clockStartPositionX0001 * sizeXClock), UnityEngine.Screen.height * (clockStartPositionY * sizeYClock), UnityEngine.Screen.width * (0.13333334F * sizeXClock), UnityEngine.Screen.height * (0.5F * sizeYClock)), N7);
				displaySeconds -= 7;
			}
			else if (displaySeconds >= 6)
			{
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width * (clockStartPositionX0001 * sizeXClock), UnityEngine.Screen.height * (clockStartPositionY * sizeYClock), UnityEngine.Screen.width * (0.13333334F * sizeXClock), UnityEngine.Screen.height * (0.5F * sizeYClock)), N6);
				displaySeconds -= 6;
			}
			else if (displaySeconds >= 5)
			{
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width * (clockStartPositionX0001 * sizeXClock), UnityEngine.Screen.height * (clockStartPositionY * sizeYClock), UnityEngine.Screen.width * (0.13333334F * sizeXClock), UnityEngine.Screen.height * (0.5F * sizeYClock)), N5);
				displaySeconds -= 5;
			}
			else if (displaySeconds >= 4)
			{
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width * (clockStartPositionX0001 * sizeXClock), UnityEngine.Screen.height * (clockStartPositionY * sizeYClock), UnityEngine.Screen.width * (0.13333334F * sizeXClock), UnityEngine.Screen.height * (0.5F * sizeYClock)), N4);
				displaySeconds -= 4;
			}
			else if (displaySeconds >= 3)
			{
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width * (clockStartPositionX0001 * sizeXClock), UnityEngine.Screen.height * (clockStartPositionY * sizeYClock), UnityEngine.Screen.width * (0.13333334F * sizeXClock), UnityEngine.Screen.height * (0.5F * sizeYClock)), N3);
				displaySeconds -= 3;
			}
			else if (displaySeconds >= 2)
			{
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width * (clockStartPositionX0001 * sizeXClock), UnityEngine.Screen.height * (clockStartPositionY * sizeYClock), UnityEngine.Screen.width * (0.13333334F * sizeXClock), UnityEngine.Screen.height * (0.5F * sizeYClock)), N2);
				displaySeconds -= 2;
			}
			else if (displaySeconds >= 1)
			{
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width * (clockStartPositionX0001 * sizeXClock), UnityEngine.Screen.height * (clockStartPositionY * sizeYClock), UnityEngine.Screen.width * (0.13333334F * sizeXClock), UnityEngine.Screen.height * (0.5F * sizeYClock)), N1);
				displaySeconds--;
			}
		}
		else
		{
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width * (clockStartPositionX0001 * sizeXClock), UnityEngine.Screen.height * (clockStartPositionY * sizeYClock), UnityEngine.Screen.width * (0.13333334F * sizeXClock), UnityEngine.Screen.height * (0.5F * sizeYClock)), N0);
		}
	}

	public virtual void Main()
	{
	}
}
