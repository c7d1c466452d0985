/*
 * Starts a scene on a Host with its own prefs file, and runs text commands as a user would type
 * them. Host and Camera_move keep static state between tests, so the tests must not run in
 * parallel.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the example's scenes on the stand-in and runs its commands, as a user would type them.
public static class Play
{
	/// <summary>
	/// Path of the prefs file for the current test. Restart keeps it, so saved values carry over.
	/// </summary>
	static string prefs;

	public static void Start(string scene, bool keepPrefs = false)
	{
		Scenes.Register();
		if (!keepPrefs)
			prefs = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");
		Host.Boot(prefs);
		// These camera positions are static, so they are reset here. Otherwise a test would begin
		// where the previous one left the camera.
		Camera_move.x_position = Camera_move.z_position = 0;
		// A fixed seed makes the spawned obstacles repeat from run to run.
		UnityEngine.Random.seed = 1;
		Host.LoadScene(scene);
		Host.Frame();
	}

	// Quits, keeping what the game saved, and starts this scene again.
	public static void Restart(string scene)
	{
		Host.Quit();
		Start(scene, true);
	}

	/// <summary>
	/// Runs each command in order and returns the text they return, together with anything written
	/// to Console meanwhile. The console is restored even if a command throws.
	/// </summary>
	public static string Do(params string[] lines)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try
		{
			foreach (string line in lines)
				output.Write(Commands.Execute(line));
		}
		finally
		{
			Console.SetOut(console);
		}
		return output.ToString();
	}

	public static GameObject Find(string name) { return GameObject.Find(name); }
	public static T Get<T>(string name) where T : Component { return Find(name).GetComponent<T>(); }
	public static Controller_script Controller { get { return Get<Controller_script>("Controller"); } }
	public static string Texture(string name) { return Find(name).renderer.material.mainTexture.name; }
	public static string GuiTexture(string name) { return Find(name).guiTexture.texture.name; }
}
