// Stand-in for Unity's built-in components: state only, no drawing or sound.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		// the camera on the object tagged "MainCamera"
		public static Camera mainCamera
		{
			get
			{
				GameObject o = Engine.Objects.FirstOrDefault(g => g.active && g.tag == "MainCamera");
				return o == null ? null : o.GetComponent<Camera>();
			}
		}
	}

	public enum WrapMode { Default = 0, Once = 1, Loop = 2 }

	public class AnimationClip : Object
	{
		public float length;
	}

	public class AnimationState
	{
		public string name;
		public float length, time, speed = 1, weight;
		public bool enabled;
		public WrapMode wrapMode;
		public float normalizedTime { get { return time / length; } set { time = value * length; } }
	}

	public class Animation : Behaviour
	{
		public AnimationClip clip;
		public List<AnimationClip> clips = new List<AnimationClip>();
		[System.NonSerialized]
		Dictionary<string, AnimationState> m_States;

		public AnimationState this[string name]
		{
			get
			{
				if (m_States == null)
					m_States = new Dictionary<string, AnimationState>();
				AnimationClip c = GetClip(name);
				if (c != null && !m_States.ContainsKey(name))
					m_States[name] = new AnimationState { name = name, length = c.length };
				return c == null ? null : m_States[name];
			}
		}

		public AnimationClip GetClip(string name) { return clips.Find(c => c.name == name); }

		public bool Play() { return Play(clip.name); }

		public bool Play(string name)
		{
			AnimationState s = this[name];
			if (s == null)
				return false;
			foreach (AnimationState other in m_States.Values)
				other.enabled = false;
			s.enabled = true;
			s.weight = 1;
			return true;
		}

		/// <summary>
		/// CrossFade switches at once here, with no blending, unlike Unity, which fades between
		/// clips over time.
		/// </summary>
		public void CrossFade(string name) { Play(name); }

		public void Stop()
		{
			if (m_States != null)
				foreach (AnimationState s in m_States.Values)
				{
					s.enabled = false;
					s.time = 0;
				}
		}

		/// <summary>
		/// Sample does nothing here, unlike Unity, which poses the object from the enabled states
		/// at their current times.
		/// </summary>
		public void Sample() { }

		public bool IsPlaying(string name) { return this[name] != null && this[name].enabled; }
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public float volume = 1;
		public bool loop;
		public bool isPlaying;
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		public void PlayOneShot(AudioClip clip) { }
	}

	public class Light : Behaviour { }

	public class Renderer : Behaviour { }

	public class Collider : Behaviour { }
}
