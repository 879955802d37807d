// 测试共用: 按 example 的场景开一局, 点按钮, 读标签与存档
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Game
{
	//新的一局: before 在场景唤醒之前设置存档; 跑完开场
	public static GameManager Start(Action before = null)
	{
		Scene.Load();
		if (before != null)
			before();
		// Twenty frames of 0.05 s run Start and the opening coroutines before Instance is read.
		Engine.Run(1);
		return GameManager.Instance;
	}

	public static GameObject Find(string name) { return GameObject.Find(name); }
	public static void Tap(string name, string method, object arg = null) { GameObject.Find(name).SendMessage(method, arg); }
	public static string Label(string name) { return GameObject.Find(name).GetComponent<UILabel>().text; }
	/// <summary>
	/// Reads the first element of a saved int array, or 0 when the key was never set; Save writes a
	/// one-element array that this reads back.
	/// </summary>
	public static int Prefs(string key) { return PlayerPrefs.HasKey(key) ? PlayerPrefsX.GetIntArray(key)[0] : 0; }
	public static void Save(string key, int value) { PlayerPrefsX.SetIntArray(key, new int[] { value }); }

	public static void Near(Vector3 want, Vector3 got)
	{
		Assert.True(Math.Abs(want.x - got.x) < 0.05f && Math.Abs(want.y - got.y) < 0.05f && Math.Abs(want.z - got.z) < 0.05f, want + " != " + got);
	}

	//设备显示的内容
	public static string Output(Action action)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		// The stubs' Debug.Log prints to the console, so the captured text holds dialogs, tips and
		// pay logs; finally restores the console even if action throws.
		Console.SetOut(output);
		try { action(); }
		finally { Console.SetOut(console); }
		return output.ToString();
	}
}
