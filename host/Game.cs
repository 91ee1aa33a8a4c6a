// The start's commands (DESIGN.md): wait, click, down/move/up, key, show, quit.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

namespace Host
{
	public class Game
	{
		/// <summary>Every scene loaded, in order.</summary>
		public readonly List<string> Loaded = new List<string>();

		/// <summary>
		/// Ended follows Engine.Quitting, so the frame loop in "wait" and the caller's reading loop
		/// both stop once the engine starts quitting.
		/// </summary>
		public bool Ended { get { return Engine.Quitting; } }

		/// <summary>Resets the engine, points saved data at the prefs file and loads Logo.</summary>
		public static Game Start(string prefs, int? seed = null)
		{
			Game game = new Game();
			PlayerPrefs.LJ_Path = prefs;
			Engine.Reset();
			if (seed.HasValue) { Engine.Seed(seed.Value); }
			// Set before LoadLevelNow so that Logo, like every later scene, is recorded in Loaded,
			// printed and built by Scenes.Build.
			Engine.SceneBuilder = name =>
			{
				game.Loaded.Add(name);
				Console.WriteLine("scene: " + name);
				Scenes.Build(name);
			};
			Engine.LoadLevelNow("Logo");
			return game;
		}

		/// <summary>Runs one command; returns what it prints, if anything.</summary>
		public string Run(string line)
		{
			// The line splits into at most two parts, the command and the rest, so "down 3 4"
			// gives "down" and the argument "3 4".
			string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) { return null; }
			string arg = words.Length > 1 ? words[1] : string.Empty;
			switch (words[0])
			{
				case "wait":
					// One engine frame per 0.02 seconds, rounded, so "wait 1" runs 50 frames and
					// "wait 0.5" runs 25; a missing or non-numeric argument makes float.Parse
					// throw.
					int frames = (int)Math.Round(float.Parse(arg, CultureInfo.InvariantCulture) / 0.02f);
					for (int i = 0; i < frames && !Ended; i++) { Engine.Frame(); }
					return null;
				case "click":
					// An object that is not found gets a message instead of a tap; Show, by
					// contrast, also finds inactive objects.
					GameObject go = GameObject.Find(arg);
					if (go == null) { return "no active object " + arg; }
					Engine.Tap(go);
					return null;
				case "down":
				case "move":
					float[] xy = arg.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(s => float.Parse(s, CultureInfo.InvariantCulture)).ToArray();
					if (xy.Length != 2) { return words[0] + " takes X Y"; }
					// The command word itself tells a press ("down") from a drag ("move"); the
					// frame that follows lets scripts read the new finger state.
					Input.LJ_Finger(words[0], xy[0], xy[1]);
					Engine.Frame();
					return null;
				case "up":
					Input.LJ_Finger_Up();
					Engine.Frame();
					return null;
				case "key":
					Input.LJ_Press_Key(arg);
					Engine.Frame();
					return null;
				case "show":
					return Show(arg);
				case "quit":
					Application.Quit();
					return null;
				default:
					return "unknown command " + words[0];
			}
		}

		/// <summary>NAME active=&lt;bool&gt; text=&lt;text&gt; pos=&lt;x,y,z&gt;, inactive objects too.</summary>
		public static string Show(string name)
		{
			// An active object of that name wins, else any object of that name, so hidden pages
			// can still be inspected.
			GameObject go = Engine.Objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy)
				?? Engine.Objects.FirstOrDefault(g => g.name == name);
			if (go == null) { return "no object " + name; }
			TextMesh mesh = go.GetComponent<TextMesh>();
			UnityEngine.UI.Text text = go.GetComponent<UnityEngine.UI.Text>();
			Vector3 p = go.transform.position;
			// The text comes from a TextMesh first, then a UI Text, else it is empty; "0.##"
			// prints 4 as "4" and 1.234 as "1.23".
			return string.Format(CultureInfo.InvariantCulture, "{0} active={1} text={2} pos={3:0.##},{4:0.##},{5:0.##}",
				name, go.activeInHierarchy, mesh != null ? mesh.text : text != null ? text.text : string.Empty, p.x, p.y, p.z);
		}
	}
}
