// Stand-in for Unity: time, input, screen, GUI, logging, player prefs, application, resources and yield instructions, in plain form.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	public enum KeyCode { Escape, C, I, K, X, Z }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		internal static HashSet<string> held = new HashSet<string>();
		internal static HashSet<string> thisFrame = new HashSet<string>();
		internal static HashSet<string> lastFrame = new HashSet<string>();
		internal static List<Touch> touches = new List<Touch>();
		public static Vector3 acceleration { get; internal set; }

		static string Name(KeyCode key) { return key.ToString().ToLowerInvariant(); }

		public static bool GetKey(string name) { return thisFrame.Contains(name); }
		public static bool GetKey(KeyCode key) { return GetKey(Name(key)); }
		public static bool GetKeyDown(string name) { return thisFrame.Contains(name) && !lastFrame.Contains(name); }
		public static bool GetKeyDown(KeyCode key) { return GetKeyDown(Name(key)); }
		public static bool GetKeyUp(string name) { return !thisFrame.Contains(name) && lastFrame.Contains(name); }
		public static bool GetButton(string buttonName) { return GetKey(buttonName); }
		public static int touchCount { get { return touches.Count; } }
		public static Touch GetTouch(int index) { return touches[index]; }
	}

	public struct Resolution
	{
		public int width;
		public int height;
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 1024 by 768 in this stub; Unity reports the real screen or window size.
		/// </summary>
		public static int width { get { return 1024; } }
		public static int height { get { return 768; } }
		public static Resolution currentResolution { get { return new Resolution { width = width, height = height }; } }
	}

	public static class GUI
	{
		static Stack<Rect> groups = new Stack<Rect>();

		// A group moves what is drawn inside it and clips it to its own size.
		public static void BeginGroup(Rect position)
		{
			Rect outer = groups.Count > 0 ? groups.Peek() : new Rect(0, 0, Screen.width, Screen.height);
			groups.Push(new Rect(outer.x + position.x, outer.y + position.y, position.width, position.height));
		}

		public static void EndGroup() { groups.Pop(); }

		/// <summary>
		/// This stub only records the clipped rectangle and texture for the gui command; Unity
		/// draws the texture.
		/// </summary>
		public static void DrawTexture(Rect position, Texture image)
		{
			Rect group = groups.Count > 0 ? groups.Peek() : new Rect(0, 0, Screen.width, Screen.height);
			Rect drawn = new Rect(group.x + position.x, group.y + position.y, 0, 0);
			drawn.width = Math.Max(0, Math.Min(position.width, group.x + group.width - drawn.x));
			drawn.height = Math.Max(0, Math.Min(position.height, group.y + group.height - drawn.y));
			Host.guiDraws.Add(new KeyValuePair<Rect, Texture>(drawn, image));
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Console.Out.WriteLine(message); }
		public static void LogError(object message) { Console.Error.WriteLine(message); }
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, string> values;
		internal static string file = "PlayerPrefs.txt";

		static Dictionary<string, string> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, string>();
					if (File.Exists(file))
						foreach (string line in File.ReadAllLines(file))
							values[line.Substring(0, line.IndexOf('='))] = line.Substring(line.IndexOf('=') + 1);
				}
				return values;
			}
		}

		internal static void Reload(string path)
		{
			file = path;
			values = null;
		}

		/// <summary>
		/// This stub writes the whole file on every change; Unity holds changes in memory until
		/// PlayerPrefs.Save or quitting.
		/// </summary>
		static void Set(string key, string value)
		{
			Values[key] = value;
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> pair in values)
				lines.Add(pair.Key + "=" + pair.Value);
			File.WriteAllLines(file, lines);
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			int value;
			return Values.ContainsKey(key) && int.TryParse(values[key], NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
		}

		public static float GetFloat(string key, float defaultValue = 0)
		{
			float value;
			return Values.ContainsKey(key) && float.TryParse(values[key], NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value) { Set(key, value.ToString(CultureInfo.InvariantCulture)); }
		public static void SetFloat(string key, float value) { Set(key, value.ToString("R", CultureInfo.InvariantCulture)); }
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		public static void LoadLevel(string name) { Host.pendingLevel = name; }
		public static void LoadLevel(int index) { Host.pendingLevel = Host.SceneName(index); }
		public static void Quit() { Host.quitting = true; }
	}

	public static class Resources
	{
		public static Object Load(string path) { return Load(path, typeof(Object)); }

		/// <summary>
		/// A missing asset gives a blank placeholder here, made once for each type and path; Unity
		/// returns null.
		/// </summary>
		public static Object Load(string path, Type type)
		{
			Object asset;
			if (Host.assets.TryGetValue(path, out asset) && type.IsInstanceOfType(asset))
				return asset;
			return Placeholder(path, type);
		}

		public static Object[] LoadAll(string path, Type type)
		{
			List<Object> found = new List<Object>();
			foreach (KeyValuePair<string, Object> asset in Host.assets)
				if (asset.Key.StartsWith(path + "/") && type.IsInstanceOfType(asset.Value))
					found.Add(asset.Value);
			// When nothing matches, this stub returns one placeholder, while Unity returns an
			// empty array.
			if (found.Count == 0)
				found.Add(Placeholder(path, type));
			return found.ToArray();
		}

		static Object Placeholder(string path, Type type)
		{
			string key = type.Name + ":" + path;
			Object blank;
			if (!Host.placeholders.TryGetValue(key, out blank))
			{
				if (type == typeof(GameObject))
					blank = Host.Prefab(path, go => { });
				else if (type == typeof(AudioClip))
					blank = AudioClip.Create(path, 44100, 1, 44100, false, false);
				else
					blank = new Texture2D(1, 1) { name = path };
				Host.placeholders[key] = blank;
			}
			return blank;
		}
	}

	public class YieldInstruction { }

	public sealed class Coroutine : YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		/// <summary>
		/// This stub ignores the type; Unity adds the required component when the script is added.
		/// </summary>
		public RequireComponent(Type requiredComponent) { }
	}
}
