// The start: loads the menu (or the scene named on the command line), then plays Unity's part for the commands
// read from standard input, one a line, until the game quits or the input ends.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// One frame runs right after the scene loads, before any command is read. The host is closed
	/// once the game quits or standard input ends.
	/// </summary>
	public static void Main(string[] args)
	{
		Scenes.Register();
		Host.Boot("PlayerPrefs.txt");
		Host.LoadScene(args.Length > 0 ? args[0] : "menu");
		Host.Frame();
		string line;
		// A malformed number makes float.Parse in Number throw FormatException; the line is
		// reported and reading goes on, while any other exception is not caught here.
		while (!Host.HasQuit && (line = Console.ReadLine()) != null)
			try
			{
				Console.Write(Commands.Execute(line));
			}
			catch (FormatException)
			{
				Console.Write("not a number in " + line + "\n");
			}
		Host.Quit();
	}
}

public static class Commands
{
	/// <summary>
	/// Parsing uses the invariant culture, so 0.5 means a half whatever the machine's locale is; a
	/// missing word gives the value of otherwise.
	/// </summary>
	static float Number(string[] words, int index, float otherwise)
	{
		return words.Length > index ? float.Parse(words[index], CultureInfo.InvariantCulture) : otherwise;
	}

	static string Name(Texture texture) { return texture == null ? "none" : texture.name; }

	public static string Execute(string line)
	{
		string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return "";
		switch (words[0])
		{
			case "wait":
				Host.Run(Number(words, 1, 0));
				return "";
			case "key":
				if (words.Length < 2)
					return "no key named\n";
				// The number of seconds the key stays held, 0 when none is given.
				float held = Number(words, 2, 0);
				Host.Press(words[1]);
				Host.Run(held);
				Host.Release(words[1]);
				Host.Frame();
				return "";
			case "touch":
				float x = Number(words, 1, 0), y = Number(words, 2, 0), touched = Number(words, 3, 0);
				Host.Touch(x, y, TouchPhase.Began);
				Host.Frame();
				Host.Touch(x, y, TouchPhase.Stationary);
				// These are the frames between Began and Ended. For touch 0 0 0.5 at 30 frames a
				// second, frames 1 to 14 run here, so together with the Began and Ended frames the
				// touch lasts 16 frames; a time of 0 gives just those two frames.
				for (int frame = 1; frame < touched * Host.FramesPerSecond; frame++)
					Host.Frame();
				Host.Touch(x, y, TouchPhase.Ended);
				Host.Frame();
				Host.NoTouch();
				return "";
			case "tilt":
				Host.Tilt(Number(words, 1, 0));
				return "";
			case "gui":
				List<string> drawn = new List<string>();
				foreach (KeyValuePair<Rect, Texture> draw in Host.GuiDraws)
					drawn.Add(Name(draw.Value) + " " + draw.Key);
				return "gui: " + string.Join(", ", drawn) + "\n";
		}
		// The object name is all the text after the command word, so a name with spaces is kept
		// whole: click Button Exit looks for Button Exit.
		string name = line.Trim().Substring(words[0].Length).Trim();
		GameObject target = GameObject.Find(name);
		string[] path = name.Split('/');
		// If the name is not found directly, it is read as a path from its root: Popup/PopupText
		// finds Popup and then its child PopupText. Any missing step gives null.
		if (target == null && path.Length > 1 && (target = GameObject.Find(path[0])) != null)
			for (int i = 1; i < path.Length && target != null; i++)
			{
				Transform child = target.transform.FindChild(path[i]);
				target = child == null ? null : child.gameObject;
			}
		if (target == null)
			return "no object named " + name + "\n";
		// Command words are checked only after an object is found, so an unknown command aimed at
		// a missing object reports no object named.
		switch (words[0])
		{
			// Press and release come one frame apart, and the frame after the release runs below
			// the switch.
			case "click":
				Host.MouseDown(target);
				Host.Frame();
				Host.MouseUp(target);
				break;
			case "down":
				Host.MouseDown(target);
				break;
			case "up":
				Host.MouseUp(target);
				break;
			case "out":
				Host.MouseExit(target);
				break;
			case "hit":
			case "leave":
				Host.Trigger(target, words[0] == "hit");
				break;
			case "show":
				// show returns before the frame below, so no game time passes while reading the
				// object.
				return Show(target);
			default:
				return "unknown command " + words[0] + "\n";
		}
		Host.Frame();
		return "";
	}

	/// <summary>
	/// Builds one line that lists each of these components the object has, with its on or off state
	/// and texture. Volume prints with at most two decimals, so 0.5 shows as 0.5 and 0.333 as 0.33.
	/// </summary>
	static string Show(GameObject go)
	{
		string shown = go.name + " position " + go.transform.position + " scale " + go.transform.localScale;
		if (go.renderer != null)
			shown += " renderer " + (go.renderer.enabled ? "on " : "off ") + Name(go.renderer.material.mainTexture);
		if (go.guiTexture != null)
			shown += " guiTexture " + (go.guiTexture.enabled ? "on " : "off ") + Name(go.guiTexture.texture) + " " + go.guiTexture.pixelInset;
		if (go.audio != null)
			shown += string.Format(CultureInfo.InvariantCulture, " audio {0:0.##} {1}", go.audio.volume, go.audio.isPlaying ? "playing" : "stopped");
		if (go.GetComponent<GUIText>() != null)
			shown += " text " + go.GetComponent<GUIText>().text;
		return shown + "\n";
	}
}
