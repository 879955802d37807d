// Stand-in for Unity's object model: Object, GameObject, Component, Behaviour, MonoBehaviour and Transform.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool m_Destroyed;

		static bool Live(Object o) { return !ReferenceEquals(o, null) && !o.m_Destroyed; }
		public static implicit operator bool(Object o) { return Live(o); }
		public static bool operator ==(Object a, Object b) { return ReferenceEquals(a, b) || !Live(a) && !Live(b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }

		/// <summary>
		/// Destroy takes effect at once here and calls no OnDisable or OnDestroy, unlike Unity,
		/// which calls them and removes the object at the end of the frame.
		/// </summary>
		public static void Destroy(Object obj)
		{
			GameObject go = obj as GameObject;
			if (go != null)
			{
				go.transform.parent = null;
				foreach (GameObject o in go.Tree())
				{
					o.m_Destroyed = true;
					o.m_Components.ForEach(c => c.m_Destroyed = true);
					Engine.Objects.Remove(o);
				}
			}
			else if (obj is Component c)
			{
				c.gameObject.m_Components.Remove(c);
				c.m_Destroyed = true;
			}
		}

		/// <summary>
		/// Only a GameObject can be copied here, and a component throws InvalidCastException,
		/// whereas Unity copies the component's object and returns the copied component.
		/// </summary>
		public static Object Instantiate(Object original)
		{
			Transform t = ((GameObject)original).transform;
			return Instantiate(original, t.position, t.rotation);
		}

		// copies the whole hierarchy: references into it point into the copy, which is active and wakes at once
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Dictionary<object, object> map = new Dictionary<object, object>();
			foreach (GameObject o in ((GameObject)original).Tree())
			{
				map[o] = o.MemberwiseClone();
				foreach (Component c in o.m_Components)
					map[c] = c.MemberwiseClone();
			}
			foreach (object copy in map.Values)
				Remap(copy, map);
			GameObject root = (GameObject)map[original];
			root.name = original.name + "(Clone)";
			root.transform.m_Parent = null;
			root.transform.position = position;
			root.transform.rotation = rotation;
			Engine.Objects.AddRange(map.Values.OfType<GameObject>());
			root.SetActiveRecursively(true);
			return root;
		}

		static void Remap(object copy, Dictionary<object, object> map)
		{
			for (Type t = copy.GetType(); t != typeof(object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object v = f.GetValue(copy);
					object mapped;
					if (f.IsDefined(typeof(NonSerializedAttribute), false))
						f.SetValue(copy, null);
					else if (v is IList list)
					{
						IList n = v is Array a ? (IList)a.Clone() : (IList)Activator.CreateInstance(v.GetType(), list);
						for (int i = 0; i < n.Count; i++)
							if (n[i] != null && map.TryGetValue(n[i], out mapped))
								n[i] = mapped;
						f.SetValue(copy, n);
					}
					else if (v != null && map.TryGetValue(v, out mapped))
						f.SetValue(copy, mapped);
				}
		}

		public override bool Equals(object o) { return base.Equals(o); }
		public override int GetHashCode() { return base.GetHashCode(); }
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> m_Components = new List<Component>();
		bool m_Active = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.Objects.Add(this);
		}

		public bool active
		{
			get { return m_Active; }
			set
			{
				if (m_Active == value)
					return;
				m_Active = value;
				foreach (MonoBehaviour b in m_Components.OfType<MonoBehaviour>().ToArray())
					if (value)
						b.Enable();
					else if (b.m_Awoken && b.enabled)
						b.Call("OnDisable");
			}
		}

		public void SetActiveRecursively(bool state)
		{
			foreach (GameObject o in Tree())
				o.active = state;
		}

		internal List<GameObject> Tree()
		{
			List<GameObject> all = new List<GameObject> { this };
			foreach (Transform child in transform.m_Children.ToArray())
				all.AddRange(child.gameObject.Tree());
			return all;
		}

		public T GetComponent<T>() where T : Component { return m_Components.OfType<T>().FirstOrDefault(); }

		/// <summary>
		/// Nothing is called on the new component here, unlike Unity, which runs Awake and OnEnable
		/// at once on an active object.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			m_Components.Add(c);
			return c;
		}

		public Animation animation { get { return GetComponent<Animation>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		// calls the method of that name, public or not, on the object's scripts, with no argument or one
		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			bool received = false;
			foreach (MonoBehaviour b in m_Components.OfType<MonoBehaviour>().ToArray())
			{
				MethodInfo m = b.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (m == null)
					continue;
				received = true;
				b.Invoke(m, value);
			}
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }

		public static GameObject Find(string name)
		{
			// Only an exact name matches here, unlike Unity, which also takes a path such as
			// Parent/Child.
			return Engine.Objects.FirstOrDefault(o => o.m_Active && o.name == name);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		[NonSerialized]
		internal bool m_Awoken, m_Started;

		internal bool Runs { get { return enabled && gameObject.active && !m_Destroyed; } }

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine c = new Coroutine { m_Owner = this, m_Routine = routine };
			c.Next();
			if (!c.m_Done)
				Engine.Routines.Add(c);
			return c;
		}

		internal void Enable()
		{
			if (!m_Awoken)
			{
				m_Awoken = true;
				Call("Awake");
			}
			if (enabled)
				Call("OnEnable");
		}

		internal object Call(string name)
		{
			MethodInfo m = GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			return m == null ? null : Invoke(m, null);
		}

		internal object Invoke(MethodInfo m, object arg)
		{
			ParameterInfo[] p = m.GetParameters();
			object[] args = null;
			if (p.Length == 1)
				args = new object[] { arg == null || p[0].ParameterType.IsInstanceOfType(arg) ? arg : Convert.ChangeType(arg, p[0].ParameterType) };
			return m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
		}
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;
		internal Transform m_Parent;
		internal List<Transform> m_Children = new List<Transform>();

		// keeps its place in the world, as Unity does
		public Transform parent
		{
			get { return m_Parent; }
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				if (m_Parent != null)
					m_Parent.m_Children.Remove(this);
				m_Parent = value;
				if (value != null)
					value.m_Children.Add(this);
				position = p;
				rotation = r;
			}
		}

		public Transform root { get { return m_Parent == null ? this : m_Parent.root; } }

		/// <summary>
		/// Parent scale is ignored here, unlike Unity, where a parent's localScale scales a child's
		/// world offset.
		/// </summary>
		public Vector3 position
		{
			get { return m_Parent == null ? localPosition : m_Parent.position + m_Parent.rotation * localPosition; }
			set { localPosition = m_Parent == null ? value : Quaternion.Inverse(m_Parent.rotation) * (value - m_Parent.position); }
		}

		public Quaternion rotation
		{
			get { return m_Parent == null ? localRotation : m_Parent.rotation * localRotation; }
			set { localRotation = m_Parent == null ? value : Quaternion.Inverse(m_Parent.rotation) * value; }
		}

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value); }
		}

		public Vector3 localEulerAngles
		{
			get { return localRotation.eulerAngles; }
			set { localRotation = Quaternion.Euler(value); }
		}

		public Transform FindChild(string name) { return m_Children.FirstOrDefault(c => c.gameObject.name == name); }

		public void LookAt(Transform target) { rotation = Quaternion.LookRotation(target.position - position); }
	}
}
