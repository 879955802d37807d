// Stand-in for Unity's Debug, Application, PlayerPrefs (in memory), Resources and inspector attributes.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogWarning(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.WriteLine("Error: " + message); }
	}

	public static class Application
	{
		// read by the host: the game asked to quit
		public static bool quitRequested;
		/// <summary>
		/// Always 0 in this stub, unlike Unity, which gives the index of the loaded level.
		/// </summary>
		public static int loadedLevel { get { return 0; } }

		public static void Quit()
		{
			quitRequested = true;
			Debug.Log("Application.Quit");
		}

		// the one scene, cleared and built again by the host
		public static void LoadLevel(int index)
		{
			// This stub ignores the index. Unity loads that scene.
			Engine.Clear();
			Engine.Level();
		}
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, string> m_Prefs = new Dictionary<string, string>();
		public static bool HasKey(string key) { return m_Prefs.ContainsKey(key); }
		public static string GetString(string key) { string v; return m_Prefs.TryGetValue(key, out v) ? v : ""; }
		public static void SetString(string key, string value) { m_Prefs[key] = value; }
		public static void DeleteAll() { m_Prefs.Clear(); }
	}

	public class TextAsset : Object
	{
		public string text;
	}

	public static class Resources
	{
		// prefabs that the host registered by path
		public static Dictionary<string, Object> Prefabs = new Dictionary<string, Object>();

		public static Object Load(string path)
		{
			Object prefab;
			if (Prefabs.TryGetValue(path, out prefab))
				return prefab;
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
			return File.Exists(file) ? new TextAsset { name = path, text = File.ReadAllText(file) } : null;
		}
	}

	public class SerializeField : Attribute { }

	public class HideInInspector : Attribute { }
}
