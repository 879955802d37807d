// Stand-in for PlayerPrefsX (arrays in PlayerPrefs), written from its callers: each array kept as one string.
using System;
using System.Globalization;
using UnityEngine;

public class PlayerPrefsX
{
	static string[] Get(string key)
	{
		string s = PlayerPrefs.GetString(key);
		return s.Length == 0 ? new string[0] : s.Split('|');
	}

	/// <summary>
	/// Arrays are stored as '|'-joined text and the setters return void; PlayerPrefsX stores Base64
	/// bytes and returns bool.
	/// </summary>
	public static void SetIntArray(string key, int[] values) { PlayerPrefs.SetString(key, string.Join("|", values)); }
	public static int[] GetIntArray(string key) { return Array.ConvertAll(Get(key), int.Parse); }
	public static float[] GetFloatArray(string key) { return Array.ConvertAll(Get(key), s => float.Parse(s, CultureInfo.InvariantCulture)); }
	public static void SetStringArray(string key, string[] values) { PlayerPrefs.SetString(key, string.Join("|", values)); }
	public static void SetBoolArray(string key, bool[] values) { PlayerPrefs.SetString(key, string.Join("|", values)); }
}
