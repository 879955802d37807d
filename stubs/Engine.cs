// Stand-in for Unity's player loop: the scene's objects, frames, time and coroutines. No drawing, no physics.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Engine
	{
		public static List<GameObject> Objects = new List<GameObject>();
		internal static List<Coroutine> Routines = new List<Coroutine>();
		// the host's scene builder, run again by Application.LoadLevel
		public static Action Level;
		public static float FrameTime = 0.05f;

		// a new run: empty scene, time at zero, no saved data, the device as new
		public static void Reset()
		{
			Clear();
			PlayerPrefs.DeleteAll();
			Time.time = 0;
			Time.timeScale = 1;
			Application.quitRequested = false;
			AndroidJavaObject.Reset();
		}

		public static void Clear()
		{
			foreach (GameObject o in Objects.ToArray())
				Object.Destroy(o);
			Routines.Clear();
			Resources.Prefabs.Clear();
		}

		public static void Run(float seconds)
		{
			for (int i = Mathf.RoundToInt(seconds / FrameTime); i > 0 && !Application.quitRequested; i--)
				Step();
		}

		public static void Step()
		{
			Time.deltaTime = FrameTime * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour b in Live())
				if (!b.m_Awoken && b.gameObject.active)
					b.Enable();
			foreach (MonoBehaviour b in Live())
				if (!b.m_Started && b.Runs)
				{
					b.m_Started = true;
					IEnumerator routine = b.Call("Start") as IEnumerator;
					if (routine != null)
						b.StartCoroutine(routine);
				}
			foreach (MonoBehaviour b in Live())
				if (b.m_Started && b.Runs)
					b.Call("Update");
			foreach (Coroutine c in Routines.ToArray())
				c.Step();
			Routines.RemoveAll(c => c.m_Done);
			foreach (MonoBehaviour b in Live())
				if (b.m_Started && b.Runs)
					b.Call("LateUpdate");
		}

		static List<MonoBehaviour> Live()
		{
			return Objects.Where(o => o.active).SelectMany(o => o.m_Components.OfType<MonoBehaviour>()).ToList();
		}
	}

	public static class Time
	{
		/// <summary>
		/// Here time and deltaTime are plain writable fields that Engine.Step advances; in Unity
		/// they are read-only properties.
		/// </summary>
		public static float time, deltaTime, timeScale = 1;
	}

	public class WaitForSeconds
	{
		internal float m_Until;
		public WaitForSeconds(float seconds) { m_Until = Time.time + seconds; }
	}

	/// <summary>
	/// A coroutine waiting on this resumes at the next Step, unlike Unity, which resumes it at the
	/// end of the same frame.
	/// </summary>
	public class WaitForEndOfFrame { }

	public class Coroutine
	{
		internal MonoBehaviour m_Owner;
		internal IEnumerator m_Routine;
		internal object m_Wait;
		internal bool m_Done;

		internal void Next()
		{
			if (m_Routine.MoveNext())
				m_Wait = m_Routine.Current;
			else
				m_Done = true;
		}

		// stopped with its object; resumed once what it waits for is over
		internal void Step()
		{
			if (!m_Owner || !m_Owner.gameObject.active)
				m_Done = true;
			else if (m_Wait is WaitForSeconds w && Time.time + 0.0001f < w.m_Until)
				return;
			else if (m_Wait is Coroutine c && !c.m_Done)
				return;
			else
				Next();
		}
	}
}
