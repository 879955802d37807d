// 启动: 搭好场景, 跑完开场动画, 再逐行读输入命令 (见 README)
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Scene.Load();
		Engine.Run(1);
		string line;
		// Reads one command per line until input ends or a quit is requested; words are split on
		// spaces, and a blank line is skipped without being echoed.
		while (!Application.quitRequested && (line = Console.ReadLine()) != null)
		{
			string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (w.Length == 0)
				continue;
			Console.WriteLine("> " + line.Trim());
			// A bad command, such as one with a missing word or a number that doesn't parse, only
			// prints its exception message, and the loop goes on reading.
			try
			{
				Command(w);
			}
			catch (Exception e)
			{
				Console.WriteLine("Exception: " + e.Message);
			}
		}
	}

	static void Command(string[] w)
	{
		switch (w[0])
		{
		case "tap":
			// tap Object Method [arg]: an argument that parses as an integer is passed as an int
			// and any other word as a string, so "tap X Y 3" passes 3.
			Find(w[1])?.SendMessage(w[2], w.Length > 3 ? Arg(w[3]) : null);
			break;
		case "wait":
			Engine.Run(float.Parse(w[1], CultureInfo.InvariantCulture));
			break;
		case "enter":
			//碰撞在一帧里发生, 新建的对象先 Start
			Engine.Step();
			// Nothing is sent unless the second object is found and has a collider.
			Collider other = Find(w[2])?.GetComponent<Collider>();
			if (other != null)
				Find(w[1])?.SendMessage("OnTriggerEnter", other, SendMessageOptions.DontRequireReceiver);
			break;
		case "answer":
			// Only the word "sure" presses the dialog's confirm button; any other word answers as
			// cancel.
			AndroidJavaObject.Answer(w[1] == "sure");
			break;
		case "net":
			AndroidJavaObject.SetNetwork(w[1] == "on");
			break;
		case "labels":
			foreach (GameObject o in Engine.Objects)
			{
				UILabel label = o.GetComponent<UILabel>();
				if (o.active && label != null && label.enabled)
					Console.WriteLine(o.name + ": " + label.text);
			}
			break;
		case "objects":
			foreach (GameObject o in Engine.Objects)
			{
				if (o.active)
					Console.WriteLine(o.name + " " + o.transform.position);
			}
			break;
		case "end":
			//比赛结束: 结束比赛的代码不在源码里, 照它的方式调用神秘宝箱
			MysteryBox box = Find("MysteryBox")?.GetComponent<MysteryBox>();
			if (box == null)
				break;
			box.IsGameResultShow = true;
			// end a b c n: n sets the box count, and a, b and c go to SetResultValue in that
			// order.
			box.GameResultMysBoxCount = int.Parse(w[4]);
			box.SetResultValue(int.Parse(w[1]), int.Parse(w[2]), int.Parse(w[3]));
			box.ShowMysteryBox();
			break;
		default:
			Console.WriteLine("unknown command: " + w[0]);
			break;
		}
	}

	static GameObject Find(string name)
	{
		GameObject o = GameObject.Find(name);
		if (o == null)
			Console.WriteLine("no active object: " + name);
		return o;
	}

	static object Arg(string s)
	{
		int i;
		return int.TryParse(s, out i) ? (object)i : s;
	}
}
