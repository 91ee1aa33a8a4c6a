// Stand-in of the Unity engine (headless): time, input, screen, application, saved data, resources, log.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;
		/// <summary>One frame is 0.02 s of game time times timeScale.</summary>
		public static float deltaTime { get { return 0.02f * timeScale; } }
		/// <summary>Game time so far, for invokes and delayed destroys.</summary>
		internal static double now;
	}

	public static class Input
	{
		static readonly HashSet<string> keys = new HashSet<string>();
		static bool mouseDown, mouseUp, mouseHeld;
		public static Vector3 mousePosition { get; private set; }

		/// <summary>Sets input for the next frame (the start's keys and finger).</summary>
		public static void LJ_Press_Key(string name) { keys.Add(name.ToLowerInvariant()); }
		public static void LJ_Finger(string phase, float x, float y)
		{
			mousePosition = new Vector3(x, y, 0);
			mouseDown = phase == "down";
			mouseUp = phase == "up";
			mouseHeld = phase != "up";
		}
		public static void LJ_Finger_Up()
		{
			mouseUp = true;
			mouseHeld = false;
		}
		internal static void LJ_Reset()
		{
			LJ_Clear();
			mouseHeld = false;
			mousePosition = Vector3.zero;
		}

		internal static void LJ_Clear()
		{
			keys.Clear();
			mouseDown = mouseUp = false;
		}

		public static bool GetKey(string name) { return keys.Contains(name.ToLowerInvariant()); }
		public static bool GetKeyDown(string name) { return GetKey(name); }
		/// <summary>
		/// Any key code other than Mouse0 gives false in this stub, unlike Unity, which reports
		/// that key.
		/// </summary>
		public static bool GetKeyDown(KeyCode key) { return key == KeyCode.Mouse0 && mouseDown; }
		/// <summary>
		/// Buttons other than 0 always give false here and in the two methods below, unlike Unity.
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && mouseUp; }
		public static bool GetMouseButton(int button) { return button == 0 && mouseHeld; }
	}

	public static class Screen
	{
		/// <summary>
		/// The size is fixed here, while Unity gives the size of the current screen or window.
		/// </summary>
		public static int width { get { return 720; } }
		public static int height { get { return 1280; } }
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = string.Empty;

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel(string name) { Engine.LJ_Load_Level(name); }

		public static void Quit()
		{
			if (Engine.Quitting) { return; }
			Engine.Broadcast("OnApplicationQuit");
			Engine.Quitting = true;
		}

		/// <summary>
		/// Only prints the address, while Unity opens it.
		/// </summary>
		public static void OpenURL(string url) { Console.WriteLine("open url: " + url); }
	}

	/// <summary>Saved data, kept in one JSON file (Engine's PrefsPath), written on change.</summary>
	public static class PlayerPrefs
	{
		public static string LJ_Path = "PlayerPrefs.json";
		static Dictionary<string, JsonElement> data = new Dictionary<string, JsonElement>();

		internal static void LJ_Reload()
		{
			data = File.Exists(LJ_Path)
				? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(LJ_Path))
				: new Dictionary<string, JsonElement>();
		}

		static void Save() { File.WriteAllText(LJ_Path, JsonSerializer.Serialize(data)); }
		static void Set(string key, object value)
		{
			data[key] = JsonSerializer.SerializeToElement(value);
			Save();
		}

		public static bool HasKey(string key) { return data.ContainsKey(key); }
		public static void SetInt(string key, int value) { Set(key, value); }
		public static void SetFloat(string key, float value) { Set(key, value); }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue)
		{
			return data.TryGetValue(key, out JsonElement e) && e.TryGetInt32(out int i) ? i : defaultValue;
		}
		public static float GetFloat(string key) { return GetFloat(key, 0); }
		public static float GetFloat(string key, float defaultValue)
		{
			return data.TryGetValue(key, out JsonElement e) ? e.GetSingle() : defaultValue;
		}
		public static void DeleteAll()
		{
			data.Clear();
			Save();
		}
	}

	/// <summary>Unity's Resources folder: a .txt file is a TextAsset, a .png a Texture2D.</summary>
	public static class Resources
	{
		public static string LJ_Path = Path.Combine(AppContext.BaseDirectory, "Assets", "Resources");

		/// <summary>
		/// Only .txt and .png files load in this stub, while Unity's Load also finds other asset
		/// types.
		/// </summary>
		public static Object Load(string path)
		{
			string file = Path.Combine(LJ_Path, path);
			if (File.Exists(file + ".txt")) { return new TextAsset(File.ReadAllText(file + ".txt")) { name = Path.GetFileName(path) }; }
			if (File.Exists(file + ".png")) { return new Texture2D { name = Path.GetFileName(path) }; }
			return null;
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.WriteLine("error: " + message); }
	}
}
