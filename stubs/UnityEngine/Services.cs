// Stand-in for the Unity engine (UnityEngine, UnityEngine.SceneManagement): time, log, saved prefs,
// application, input and scene loading. Input and the application's requests are fed and read by the
// host part through the members marked stand-in only.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float fixedDeltaTime { get { return 0.02f; } }
		public static float timeScale = 1;
	}

	// Writes to standard error, as the engine writes its player log.
	public static class Debug
	{
		public static void Log (object message) { Console.Error.WriteLine (message); }
	}

	// Kept for the process.
	public static class PlayerPrefs
	{
		internal static Dictionary<string, int> ints = new Dictionary<string, int> ();
		public static int GetInt (string key) { return ints.TryGetValue (key, out int v) ? v : 0; }
		public static void SetInt (string key, int value) { ints[key] = value; }
	}

	// No browser and no process to end: what was asked is kept and logged.
	public static class Application
	{
		public static string openedURL;   // stand-in only
		public static bool quitAsked;     // stand-in only
		public static void OpenURL (string url) { openedURL = url; Debug.Log ("OpenURL " + url); }
		public static void Quit () { quitAsked = true; Debug.Log ("Quit"); }
	}

	public enum KeyCode { Escape, K, P, T }

	public static class Input
	{
		internal static HashSet<KeyCode> down = new HashSet<KeyCode> ();
		internal static Dictionary<string, float> axes = new Dictionary<string, float> ();

		public static bool GetKeyDown (KeyCode key) { return down.Contains (key); }
		public static float GetAxis (string axisName) { return axes.TryGetValue (axisName, out float v) ? v : 0; }

		// Stand-in only: a key pressed for the next frame, an axis value.
		public static void PressKey (KeyCode key) { down.Add (key); }
		public static void SetAxis (string axisName, float value) { axes[axisName] = value; }
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name;
		public int buildIndex;
	}

	public enum LoadSceneMode { Single }

	public static class SceneManager
	{
		public static event Action<Scene, LoadSceneMode> sceneLoaded;

		public static void LoadScene (string sceneName) { Load (new Scene { name = sceneName, buildIndex = -1 }); }
		public static void LoadScene (int sceneBuildIndex) { Load (new Scene { buildIndex = sceneBuildIndex }); }

		static void Load (Scene scene)
		{
			EngineLoop.Unload ();
			sceneLoaded?.Invoke (scene, LoadSceneMode.Single);
		}

		internal static void Clear () { sceneLoaded = null; }
	}
}
