// Plays the levels from one-line commands, as a player's touches, tilt and keys would.
using System;
using System.Globalization;
using System.Text;
using UnityEngine;

public static class Host
{
	/// <summary>
	/// One frame at 60 frames a second; every command advances time in steps of this size.
	/// </summary>
	const float Frame = 1 / 60f;

	public static void Start()
	{
		Engine.Start(Levels.Names, Levels.Build);
		Engine.Frame(Frame);
	}

	// Carries out one command; what it shows comes back as text.
	public static string Run(string line)
	{
		// An empty line gives an empty command, which falls to the unknown-command error; a
		// missing argument throws an index error for the caller to report.
		string[] a = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string cmd = a.Length > 0 ? a[0] : "";
		switch (cmd)
		{
			case "click": Touchable(a[1]).SendMessage("OnClick"); break;
			case "press": Touchable(a[1]).SendMessage("OnPress", true); break;
			case "release": Touchable(a[1]).SendMessage("OnPress", false); break;
			case "axis": Input.SetAxis(a[1], Number(a[2])); break;
			case "tilt": Input.acceleration = new Vector3(Number(a[1]), 0, 0); break;
			case "keydown": Input.SetKey(Enum.Parse<KeyCode>(a[1]), true); break;
			case "keyup": Input.SetKey(Enum.Parse<KeyCode>(a[1]), false); break;
			case "enter": Active(a[1]).SendMessage("OnTriggerEnter", Active(a[2]).GetComponent<Collider>()); break;
			case "hit": Active(a[1]).SendMessage("OnCollisionEnter", new Collision(Active(a[2]))); break;
			case "wait":
				// Runs n-1 frames here, and the frame below makes n: "wait 1" gives 59 plus 1 =
				// 60. "wait 0" still advances one frame.
				for (int i = (int)Math.Round(Number(a[1]) * 60); i > 1; i--) Engine.Frame(Frame);
				break;
			// show and prefs return at once, so they advance no frame.
			case "show": return Show();
			case "prefs": return Prefs();
			default: throw new ArgumentException("unknown command: " + line);
		}
		Engine.Frame(Frame);
		return Screen();
	}

	/// <summary>
	/// Invariant culture, so "0.5" parses the same under any system locale.
	/// </summary>
	static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	static GameObject Active(string name)
	{
		GameObject go = GameObject.Find(name);
		if (go == null) throw new ArgumentException("no active " + name);
		return go;
	}

	// A click or press reaches an object only while it is active and its collider enabled.
	static GameObject Touchable(string name)
	{
		// Names repeat across menus, such as btnRestart under GameOver and PauseMenuGUI, so the
		// first match in Engine.objects that passes the checks wins.
		foreach (GameObject go in Engine.objects)
			if (go.activeInHierarchy && go.name == name && go.collider != null && go.collider.enabled) return go;
		throw new ArgumentException("nothing to touch named " + name);
	}

	// The level's name and every active label.
	public static string Screen()
	{
		StringBuilder sb = new StringBuilder("== " + Engine.levelName + "\n");
		foreach (UILabel label in UnityEngine.Object.FindObjectsOfType<UILabel>())
			if (label.enabled) sb.Append(label.name + ": " + label.text + Tint(label.color) + "\n");
		return sb.ToString();
	}

	static string Tint(Color c)
	{
		// White prints nothing, and pure red and pure green are named. Any other colour prints its
		// r g b.
		return c.r == 1 && c.g == 1 && c.b == 1 ? "" : c.r == 1 && c.g == 0 && c.b == 0 ? " (red)" : c.r == 0 && c.g == 1 && c.b == 0 ? " (green)" : " (" + c.r + " " + c.g + " " + c.b + ")";
	}

	static string Show()
	{
		StringBuilder sb = new StringBuilder();
		foreach (GameObject go in Engine.objects)
		{
			if (!go.activeInHierarchy) continue;
			sb.Append(go.name + " " + go.transform.position);
			if (go.renderer != null && go.renderer.material.mainTexture != null) sb.Append(" texture " + go.renderer.material.mainTexture.name);
			sb.Append("\n");
		}
		return sb.ToString();
	}

	static string Prefs()
	{
		StringBuilder sb = new StringBuilder();
		foreach (var p in PlayerPrefs.saved) sb.Append(p.Key + " = " + p.Value + "\n");
		return sb.ToString();
	}
}
