// Stand-in for the engine's player loop and scene loading (part of the UnityEngine stand-in): the
// host registers scene builders, loads a scene, steps time in frames of 0.02 s, sets input axes and
// delivers contacts. Messages, Invoke timers, coroutines and delayed destroys run from here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		class Timer
		{
			public MonoBehaviour owner;
			public string method;
			public IEnumerator routine;
			public Object doomed;
			public double due;
			public float? rate;
		}

		public const float FrameTime = 0.02f;
		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static List<GameObject> objects = new List<GameObject>();
		static List<Component> components = new List<Component>();
		static readonly List<Timer> timers = new List<Timer>();
		static bool building;
		static string nextScene;
		static AsyncOperation nextLoad;

		public static string SceneName { get; private set; }
		static double Clock;
		public static IEnumerable<GameObject> Objects => objects.Where(g => !g.destroyed).ToList();
		internal static IEnumerable<GameObject> Active => Objects.Where(g => g.activeInHierarchy);

		public static void RegisterScene(string name, Action build) => builders[name] = build;

		public static void LoadScene(string name)
		{
			if (!builders.TryGetValue(name, out Action build))
			{
				Debug.Log("No scene named " + name);
				return;
			}
			foreach (GameObject g in objects)
				Kill(g);
			objects = new List<GameObject>();
			components = new List<Component>();
			timers.Clear();
			SceneName = name;
			building = true;
			try
			{
				build();
			}
			finally
			{
				building = false;
			}
			foreach (Component c in components.ToList())
				if (c.gameObject.activeInHierarchy)
					Awaken(c);
		}

		public static void Step(float seconds)
		{
			for (int i = 0; i < Math.Round(seconds / FrameTime); i++)
				Frame();
		}

		public static void SetAxis(string axisName, float value) => Input.axes[axisName] = value;

		/// <summary>
		/// Only b's collider is checked. When it is a trigger, both sides get OnTriggerEnter;
		/// otherwise both get OnCollisionEnter. Unity also sends trigger messages when only the
		/// first collider is a trigger, and it reports contacts from its physics step.
		/// </summary>
		public static void Touch(GameObject a, GameObject b)
		{
			Collider ca = a.GetComponent<Collider>(), cb = b.GetComponent<Collider>();
			if (cb && cb.isTrigger)
			{
				a.SendMessage("OnTriggerEnter", cb);
				b.SendMessage("OnTriggerEnter", ca);
				return;
			}
			a.SendMessage("OnCollisionEnter", new Collision { gameObject = b, rigidbody = b.GetComponent<Rigidbody>() });
			b.SendMessage("OnCollisionEnter", new Collision { gameObject = a, rigidbody = a.GetComponent<Rigidbody>() });
		}

		public static void RunStarts()
		{
			for (bool again = true; again;)
			{
				again = false;
				foreach (MonoBehaviour b in Live().Where(b => b.awoken && !b.started))
				{
					b.started = again = true;
					Send(b, "Start", null);
				}
			}
		}

		static IEnumerable<MonoBehaviour> Live() => components.ToList().OfType<MonoBehaviour>().Where(b => !b.destroyed && b.enabled && b.gameObject.activeInHierarchy);

		static void Frame()
		{
			Time.deltaTime = FrameTime * Time.timeScale;
			Clock += Time.deltaTime;
			RunStarts();
			if (Time.deltaTime > 0)
			{
				Broadcast("FixedUpdate");
				// Bodies move only by their current velocity, with no gravity, drag or collision
				// response as Unity's physics would apply.
				foreach (Rigidbody body in components.OfType<Rigidbody>().Where(r => !r.destroyed && r.gameObject.activeInHierarchy && !r.isKinematic && r.velocity.magnitude > 0).ToList())
					body.transform.position += body.velocity * Time.deltaTime;
			}
			Broadcast("Update");
			if (Time.deltaTime > 0)
				RunTimers();
			Broadcast("LateUpdate");
			if (nextScene != null)
			{
				string name = nextScene;
				nextScene = null;
				LoadScene(name);
				// Progress jumps straight to 1 once the queued scene is built at the end of the
				// frame, whereas Unity reports progress while loading.
				nextLoad.progress = 1;
			}
		}

		static void Broadcast(string message)
		{
			foreach (MonoBehaviour b in Live().Where(b => b.started))
				if (!b.destroyed && b.gameObject.activeInHierarchy)
					Send(b, message, null);
		}

		static void RunTimers()
		{
			foreach (Timer t in timers.ToList())
			{
				while (timers.Contains(t) && t.due <= Clock + 1e-6)
				{
					if (t.doomed != null)
					{
						timers.Remove(t);
						Kill(t.doomed);
					}
					else if (!t.owner)
						timers.Remove(t);
					else if (t.routine != null)
					{
						timers.Remove(t);
						Resume(t.owner, t.routine);
					}
					else
					{
						if (t.rate == null)
							timers.Remove(t);
						else
							t.due = t.rate > 0 ? t.due + t.rate.Value : double.MaxValue;
						Send(t.owner, t.method, null);
						if (t.rate <= 0 && timers.Contains(t))
						{
							t.due = Clock;
							break;
						}
					}
				}
			}
		}

		internal static void Register(GameObject g) => objects.Add(g);
		internal static void Register(Component c) => components.Add(c);

		internal static AsyncOperation QueueScene(string name)
		{
			nextScene = name;
			return nextLoad = new AsyncOperation();
		}

		internal static void Awaken(Component c)
		{
			if (building || !(c is MonoBehaviour b) || b.destroyed)
				return;
			if (!b.awoken)
			{
				b.awoken = true;
				Send(b, "Awake", null);
			}
			if (b.enabled && !b.destroyed && b.gameObject.activeInHierarchy)
				Send(b, "OnEnable", null);
		}

		internal static void Activate(GameObject g)
		{
			if (!g.activeSelf)
				return;
			foreach (Component c in g.components.ToList())
				Awaken(c);
			foreach (Transform child in g.transform)
				Activate(child.gameObject);
		}

		internal static object Send(MonoBehaviour b, string name, object value)
		{
			Type type = b.GetType();
			if (!methods.TryGetValue((type, name), out MethodInfo m))
			{
				for (Type t = type; m == null && t != null; t = t.BaseType)
					m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).FirstOrDefault(i => i.Name == name);
				methods[(type, name)] = m;
			}
			if (m == null)
				return null;
			try
			{
				return m.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { value });
			}
			catch (TargetInvocationException e)
			{
				Debug.Log(e.InnerException);
				return null;
			}
		}

		internal static void Schedule(MonoBehaviour owner, string method, float delay, float? rate) =>
			timers.Add(new Timer { owner = owner, method = method, due = Clock + delay, rate = rate });

		internal static void Cancel(MonoBehaviour owner, string method) =>
			timers.RemoveAll(t => t.owner == owner && t.method != null && (method == null || t.method == method));

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine != null)
				Resume(owner, routine);
			return new Coroutine();
		}

		static void Resume(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine.MoveNext())
				timers.Add(new Timer { owner = owner, routine = routine, due = Clock + ((routine.Current as WaitForSeconds)?.seconds ?? 0) });
		}

		internal static void Destroy(Object obj, float delay)
		{
			// A zero delay destroys the object at once, while Unity's Destroy takes effect at the
			// end of the current frame.
			if (delay <= 0)
				Kill(obj);
			else
				timers.Add(new Timer { doomed = obj, due = Clock + delay });
		}

		/// <summary>
		/// Objects are marked destroyed and detached, but no OnDisable or OnDestroy is sent,
		/// although Unity calls these on destruction.
		/// </summary>
		static void Kill(Object obj)
		{
			obj.destroyed = true;
			if (obj is Component c)
			{
				c.gameObject.components.Remove(c);
				return;
			}
			GameObject g = (GameObject)obj;
			foreach (Component part in g.components)
				part.destroyed = true;
			foreach (Transform child in g.transform)
				Kill(child.gameObject);
			g.transform.parent?.children.Remove(g.transform);
		}

		internal static GameObject Clone(GameObject original, Action<Transform> place)
		{
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			List<Component> made = new List<Component>();
			GameObject copy = Copy(original, null, map, made);
			copy.name = original.name + "(Clone)";
			copy.transform.localPosition = original.transform.position;
			copy.transform.localRotation = original.transform.rotation;
			place?.Invoke(copy.transform);
			foreach (Component c in made)
				for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						f.SetValue(c, Remap(f.GetValue(c), map));
			if (copy.activeInHierarchy)
				Activate(copy);
			return copy;
		}

		static GameObject Copy(GameObject original, Transform parent, Dictionary<Object, Object> map, List<Component> made)
		{
			GameObject g = new GameObject(original.name) { tag = original.tag };
			g.SetActive(original.activeSelf);
			map[original] = g;
			map[original.transform] = g.transform;
			g.transform.parent = parent;
			g.transform.localPosition = original.transform.localPosition;
			g.transform.localRotation = original.transform.localRotation;
			g.transform.localScale = original.transform.localScale;
			foreach (Component c in original.components.Where(c => !(c is Transform) && !c.destroyed))
			{
				Component clone = (Component)c.Copy();
				clone.gameObject = g;
				if (clone is MonoBehaviour b)
					b.awoken = b.started = false;
				g.components.Add(clone);
				Register(clone);
				map[c] = clone;
				made.Add(clone);
			}
			foreach (Transform child in original.transform)
				Copy(child.gameObject, g.transform, map, made);
			return g;
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			if (value is Object o)
				return map.TryGetValue(o, out Object mapped) ? mapped : o;
			if (value is Array array && typeof(Object).IsAssignableFrom(array.GetType().GetElementType()))
			{
				Array copy = (Array)array.Clone();
				for (int i = 0; i < copy.Length; i++)
					copy.SetValue(Remap(copy.GetValue(i), map), i);
				return copy;
			}
			if (value is IList list && value.GetType().IsGenericType && typeof(Object).IsAssignableFrom(value.GetType().GetGenericArguments()[0]))
			{
				IList copy = (IList)Activator.CreateInstance(value.GetType());
				foreach (object item in list)
					copy.Add(Remap(item, map));
				return copy;
			}
			return value;
		}
	}
}
