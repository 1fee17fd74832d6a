// Stand-in for the Unity engine's static services: Time, Input, PlayerPrefs, Application, Screen, SystemInfo, Debug, attributes.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get; private set; }
		public static float time { get; private set; }
		public static float realtimeSinceStartup { get; private set; }

		internal static void Advance(float dt)
		{
			deltaTime = dt * timeScale;
			time += deltaTime;
			realtimeSinceStartup += dt;
		}
	}

	public enum KeyCode { W }

	// Set by the host: axes, the device tilt and the keys held or let go this frame.
	public static class Input
	{
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), released = new HashSet<KeyCode>();
		public static Vector3 acceleration { get; set; }

		public static float GetAxis(string axisName) { float v; return axes.TryGetValue(axisName, out v) ? v : 0; }
		public static bool GetKey(KeyCode key) { return held.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return released.Contains(key); }

		public static void SetAxis(string axisName, float value) { axes[axisName] = value; }
		public static void SetKey(KeyCode key, bool down)
		{
			if (down) held.Add(key);
			else if (held.Remove(key)) released.Add(key);
		}
		internal static void EndFrame() { released.Clear(); }
	}

	public static class PlayerPrefs
	{
		public static readonly SortedDictionary<string, object> saved = new SortedDictionary<string, object>();

		public static int GetInt(string key) { object v; return saved.TryGetValue(key, out v) && v is int ? (int)v : 0; }
		public static void SetInt(string key, int value) { saved[key] = value; }
		public static string GetString(string key) { object v; return saved.TryGetValue(key, out v) && v is string ? (string)v : ""; }
		public static void SetString(string key, string value) { saved[key] = value; }
		public static void DeleteAll() { saved.Clear(); }
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		// The level changes at the end of the frame.
		public static void LoadLevel(int index) { Engine.pendingLevel = index; }
		public static void LoadLevel(string name)
		{
			int index = Engine.LevelIndex(name);
			if (index < 0) Debug.LogWarning("Level '" + name + "' couldn't be loaded");
			else LoadLevel(index);
		}
		public static void Quit() { Engine.quit = true; }
	}

	public static class Screen
	{
		/// <summary>
		/// The screen stays 800 by 480 unless a test writes these fields, while in Unity they are
		/// read-only and report the real display.
		/// </summary>
		public static int width = 800;
		public static int height = 480;
	}

	public static class SystemInfo
	{
		/// <summary>
		/// This is fixed at true unless a test sets it, while Unity reports what the device can do.
		/// </summary>
		public static bool supportsImageEffects = true;
	}

	public static class Debug
	{
		public static void LogWarning(object message) { Console.Error.WriteLine(message); }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
	public class ExecuteInEditMode : Attribute { }
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute { public RequireComponent(Type requiredComponent) { } }
}
