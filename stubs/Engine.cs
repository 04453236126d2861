// Stand-in for the game engine's player loop (UnityEngine), not the engine itself: it keeps the scene
// of GameObjects, wakes and starts scripts, runs frames, Invokes, coroutines, plain box physics and
// removals, and sends the engine's messages by name. The host (the example, the tests) builds a scene
// from code and drives it with Frame, Run, Prefab and Reset.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		class Invocation
		{
			public MonoBehaviour target;
			public string method;
			public double due;
			public float rate;
		}

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public int frame;
			public double until;
			public AsyncOperation load;
		}

		internal static readonly List<GameObject> objects = new List<GameObject> ();
		static readonly List<Invocation> invocations = new List<Invocation> ();
		static readonly List<Routine> routines = new List<Routine> ();
		static readonly List<KeyValuePair<GameObject, double>> removals = new List<KeyValuePair<GameObject, double>> ();
		static readonly Dictionary<(Collider, Collider), bool> contacts = new Dictionary<(Collider, Collider), bool> ();
		static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo> ();
		static double now;
		const double Slack = 1e-5;

		internal static int frameCount;

		/// <summary>The scene that Application.LoadLevel or LoadLevelAsync asked for last.</summary>
		public static string LevelAsked { get; internal set; }

		/// <summary>Runs one frame of the given real seconds.</summary>
		public static void Frame (float seconds = 1f / 60f)
		{
			frameCount++;
			Time.deltaTime = seconds * Time.timeScale;
			now += Time.deltaTime;
			Time.time = (float)now;
			foreach (MonoBehaviour script in Scripts ())
				Wake (script);
			foreach (MonoBehaviour script in Scripts ())
				if (script.live && !script.started) {
					script.started = true;
					Send (script, "Start");
				}
			StepPhysics ();
			Broadcast ("Update");
			// Physics steps once per rendered frame before Update, not in Unity's fixed time
			// steps, and no FixedUpdate message is ever sent, whereas Unity sends it to every live
			// script.
			RunInvocations ();
			RunRoutines ();
			Broadcast ("LateUpdate");
			RunRemovals ();
		}

		/// <summary>Runs frames of 1/60 s for the given real seconds.</summary>
		public static void Run (float seconds)
		{
			for (int i = (int)Math.Round (seconds * 60); i > 0; i--)
				Frame ();
		}

		/// <summary>Takes an object and its children out of the scene, to be copied by Instantiate.</summary>
		public static void Prefab (GameObject gameObject)
		{
			gameObject.prefab = true;
		}

		/// <summary>Empties the scene, PlayerPrefs, Time, Input and the loaded scene.</summary>
		public static void Reset ()
		{
			foreach (GameObject gameObject in objects)
				gameObject.destroyed = true;
			objects.Clear ();
			invocations.Clear ();
			routines.Clear ();
			removals.Clear ();
			contacts.Clear ();
			PlayerPrefs.values.Clear ();
			now = 0;
			frameCount = 0;
			Time.time = Time.deltaTime = 0;
			Time.timeScale = 1;
			Input.touches = new Touch[0];
			Input.axes.Clear ();
			Input.acceleration = Vector3.zero;
			Application.loadedLevel = 0;
			Application.loadedLevelName = "";
			LevelAsked = null;
			AndroidAdMobBanner.made = null;
			ads.made = null;
			SA_Singleton<GooglePlayManager>.made = null;
		}

		internal static bool InScene (GameObject gameObject)
		{
			for (Transform t = gameObject.transform; t != null; t = t.parent)
				if (t.gameObject.prefab)
					return false;
			return !gameObject.destroyed;
		}

		static List<MonoBehaviour> Scripts ()
		{
			List<MonoBehaviour> found = new List<MonoBehaviour> ();
			foreach (GameObject gameObject in objects.ToArray ())
				if (InScene (gameObject))
					foreach (Component component in gameObject.components)
						if (component is MonoBehaviour script)
							found.Add (script);
			return found;
		}

		static void Broadcast (string message)
		{
			foreach (MonoBehaviour script in Scripts ())
				if (script.live && script.started)
					Send (script, message);
		}

		internal static void Wake (MonoBehaviour script)
		{
			GameObject gameObject = script.gameObject;
			if (!script.awake && InScene (gameObject) && gameObject.activeInHierarchy) {
				script.awake = true;
				Send (script, "Awake");
			}
			Refresh (script);
		}

		/// <summary>Sends OnEnable or OnDisable as the script becomes live or stops being so.</summary>
		internal static void Refresh (MonoBehaviour script)
		{
			GameObject gameObject = script.gameObject;
			bool running = InScene (gameObject) && gameObject.activeInHierarchy;
			if (!running)
				routines.RemoveAll (r => r.owner == script);
			bool live = script.awake && running && script.enabled;
			if (live == script.live)
				return;
			script.live = live;
			Send (script, live ? "OnEnable" : "OnDisable");
		}

		/// <summary>Wakes or refreshes every script under an object whose active state changed.</summary>
		internal static void Reactivated (GameObject gameObject)
		{
			foreach (Component component in gameObject.components.ToArray ())
				if (component is MonoBehaviour script)
					Wake (script);
			foreach (Transform child in gameObject.transform.children.ToArray ())
				Reactivated (child.gameObject);
		}

		static MethodInfo Message (Type type, string name)
		{
			if (messages.TryGetValue ((type, name), out MethodInfo method))
				return method;
			for (Type t = type; method == null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters ().Length <= 1) {
						method = m;
						break;
					}
			messages [(type, name)] = method;
			return method;
		}

		/// <summary>Calls the named method of a script, public or not; an exception is logged.</summary>
		internal static object Send (MonoBehaviour script, string name, object argument = null)
		{
			MethodInfo method = Message (script.GetType (), name);
			if (method == null)
				return null;
			try {
				return method.Invoke (script, method.GetParameters ().Length == 0 ? null : new[] { argument });
			} catch (TargetInvocationException e) {
				Debug.Log (e.InnerException);
				return null;
			}
		}

		/// <summary>Physics messages reach every awake script of an active object, enabled or not.</summary>
		static void SendToObject (GameObject gameObject, string name, object argument)
		{
			foreach (Component component in gameObject.components.ToArray ())
				if (component is MonoBehaviour script && script.awake && InScene (gameObject) && gameObject.activeInHierarchy)
					Send (script, name, argument);
		}

		internal static void Schedule (MonoBehaviour target, string method, float time, float rate)
		{
			invocations.Add (new Invocation { target = target, method = method, due = now + time, rate = rate });
		}

		internal static void Cancel (MonoBehaviour target)
		{
			invocations.RemoveAll (i => i.target == target);
		}

		static void RunInvocations ()
		{
			foreach (Invocation invocation in invocations.ToArray ())
				while (invocations.Contains (invocation) && invocation.due <= now + Slack) {
					if (invocation.rate < 0)
						invocations.Remove (invocation);
					else
						invocation.due = invocation.rate > 0 ? invocation.due + invocation.rate : now + Slack * 2;
					Send (invocation.target, invocation.method);
				}
		}

		internal static void StartRoutine (MonoBehaviour owner, IEnumerator steps)
		{
			if (!InScene (owner.gameObject) || !owner.gameObject.activeInHierarchy) {
				Debug.Log ("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
				return;
			}
			Routine routine = new Routine { owner = owner, steps = steps };
			if (Step (routine))
				routines.Add (routine);
		}

		static bool Step (Routine routine)
		{
			try {
				if (!routine.steps.MoveNext ())
					return false;
			} catch (Exception e) {
				Debug.Log (e);
				return false;
			}
			object wait = routine.steps.Current;
			routine.frame = frameCount;
			// Only a yielded WaitForSeconds or AsyncOperation holds the routine; anything else, a
			// Coroutine included, waits just one frame, whereas Unity holds a routine that yields
			// a Coroutine until that one ends.
			routine.until = wait is WaitForSeconds seconds ? now + seconds.seconds : 0;
			routine.load = wait as AsyncOperation;
			return true;
		}

		static void RunRoutines ()
		{
			foreach (Routine routine in routines.ToArray ())
				if (routines.Contains (routine) && routine.frame < frameCount && routine.until <= now + Slack && (routine.load == null || routine.load.isDone)) {
					routines.Remove (routine);
					if (Step (routine))
						routines.Add (routine);
				}
		}

		internal static void ScheduleRemoval (GameObject gameObject, float delay)
		{
			removals.Add (new KeyValuePair<GameObject, double> (gameObject, now + delay));
		}

		static void RunRemovals ()
		{
			foreach (KeyValuePair<GameObject, double> removal in removals.ToArray ())
				if (removal.Value <= now + Slack) {
					removals.Remove (removal);
					Remove (removal.Key);
				}
		}

		static void Remove (GameObject gameObject)
		{
			if (gameObject.destroyed)
				return;
			List<GameObject> tree = new List<GameObject> ();
			Collect (gameObject, tree);
			foreach (GameObject part in tree)
				part.destroyed = true;
			foreach (GameObject part in tree)
				foreach (Component component in part.components)
					if (component is MonoBehaviour script) {
						Refresh (script);
						Cancel (script);
					}
			if (gameObject.transform.parent != null)
				gameObject.transform.parent.children.Remove (gameObject.transform);
			objects.RemoveAll (tree.Contains);
		}

		static void Collect (GameObject gameObject, List<GameObject> tree)
		{
			tree.Add (gameObject);
			foreach (Transform child in gameObject.transform.children)
				Collect (child.gameObject, tree);
		}

		/// <summary>Copies an object with its children and components; references inside it point at the copies.</summary>
		internal static GameObject Copy (GameObject original, Vector3 position, Quaternion rotation)
		{
			Dictionary<Object, Object> copies = new Dictionary<Object, Object> ();
			GameObject copy = CopyTree (original, copies);
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (Object made in copies.Values)
				if (made is Component component)
					for (Type t = component.GetType (); t.Assembly != typeof(Engine).Assembly; t = t.BaseType)
						foreach (FieldInfo field in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
							field.SetValue (component, Repoint (field.GetValue (component), copies));
			Reactivated (copy);
			return copy;
		}

		static GameObject CopyTree (GameObject original, Dictionary<Object, Object> copies)
		{
			GameObject copy = new GameObject (original.name, original.transform.ShallowCopy () as Transform);
			copy.tag = original.tag;
			copy.active = original.activeSelf;
			copies [original] = copy;
			copies [original.transform] = copy.transform;
			foreach (Component component in original.components)
				if (component != original.transform) {
					Component made = (Component)component.ShallowCopy ();
					if (made is MonoBehaviour script)
						script.awake = script.live = script.started = false;
					copy.Attach (made);
					copies [component] = made;
				}
			foreach (Transform child in original.transform.children) {
				Transform made = CopyTree (child.gameObject, copies).transform;
				made.parentTransform = copy.transform;
				copy.transform.children.Add (made);
			}
			return copy;
		}

		static object Repoint (object value, Dictionary<Object, Object> copies)
		{
			if (value is Object original && copies.TryGetValue (original, out Object copy))
				return copy;
			if (value is Object[] array) {
				Object[] made = (Object[])array.Clone ();
				for (int i = 0; i < made.Length; i++)
					made [i] = (Object)Repoint (made [i], copies);
				return made;
			}
			return value;
		}

		static void StepPhysics ()
		{
			List<Collider> colliders = new List<Collider> ();
			foreach (GameObject gameObject in objects.ToArray ())
				if (InScene (gameObject) && gameObject.activeInHierarchy) {
					Rigidbody body = gameObject.GetComponent<Rigidbody> ();
					if (body != null)
						gameObject.transform.position += body.velocity * Time.deltaTime;
					Collider collider = gameObject.GetComponent<Collider> ();
					if (collider != null)
						colliders.Add (collider);
				}
			Dictionary<(Collider, Collider), bool> touching = new Dictionary<(Collider, Collider), bool> ();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++) {
					Collider a = colliders [i], b = colliders [j];
					if ((a.rigidbody != null || b.rigidbody != null) && Overlap (a, b))
						touching [(a, b)] = a.isTrigger || b.isTrigger;
				}
			foreach (KeyValuePair<(Collider, Collider), bool> pair in touching) {
				if (contacts.ContainsKey (pair.Key))
					continue;
				Collider a = pair.Key.Item1, b = pair.Key.Item2;
				if (pair.Value) {
					SendToObject (a.gameObject, "OnTriggerEnter", b);
					SendToObject (b.gameObject, "OnTriggerEnter", a);
				} else {
					SendToObject (a.gameObject, "OnCollisionEnter", new Collision (b));
					SendToObject (b.gameObject, "OnCollisionEnter", new Collision (a));
				}
			}
			// Only collision contacts get an exit message here: trigger pairs that part send
			// nothing, whereas Unity sends OnTriggerExit, and no Stay message of either kind is
			// ever sent.
			foreach (KeyValuePair<(Collider, Collider), bool> pair in contacts)
				if (!pair.Value && !touching.ContainsKey (pair.Key)) {
					Collider a = pair.Key.Item1, b = pair.Key.Item2;
					SendToObject (a.gameObject, "OnCollisionExit", new Collision (b));
					SendToObject (b.gameObject, "OnCollisionExit", new Collision (a));
				}
			contacts.Clear ();
			foreach (KeyValuePair<(Collider, Collider), bool> pair in touching)
				contacts.Add (pair.Key, pair.Value);
		}

		static bool Overlap (Collider a, Collider b)
		{
			Vector3 d = a.transform.position - b.transform.position;
			Vector3 reach = (a.size + b.size) / 2;
			// Every collider is an axis-aligned box of its size centred on the transform, ignoring
			// rotation and scale, unlike Unity, whose box colliders turn and scale with their
			// object.
			return Math.Abs (d.x) < reach.x && Math.Abs (d.y) < reach.y && Math.Abs (d.z) < reach.z;
		}

		/// <summary>The nearest collider box that a ray from origin enters.</summary>
		internal static bool Cast (Vector3 origin, Vector3 direction, out RaycastHit hit)
		{
			hit = new RaycastHit ();
			direction.Normalize ();
			float best = float.PositiveInfinity;
			foreach (GameObject gameObject in objects.ToArray ()) {
				Collider box = gameObject.GetComponent<Collider> ();
				if (box == null || !InScene (gameObject) || !gameObject.activeInHierarchy)
					continue;
				Vector3 centre = box.transform.position;
				float enter = 0, leave = float.PositiveInfinity;
				float[] o = { origin.x, origin.y, origin.z }, d = { direction.x, direction.y, direction.z };
				float[] low = { centre.x - box.size.x / 2, centre.y - box.size.y / 2, centre.z - box.size.z / 2 };
				float[] high = { centre.x + box.size.x / 2, centre.y + box.size.y / 2, centre.z + box.size.z / 2 };
				for (int axis = 0; axis < 3; axis++) {
					if (d [axis] == 0) {
						if (o [axis] < low [axis] || o [axis] > high [axis])
							leave = -1;
						continue;
					}
					float t1 = (low [axis] - o [axis]) / d [axis], t2 = (high [axis] - o [axis]) / d [axis];
					enter = Math.Max (enter, Math.Min (t1, t2));
					leave = Math.Min (leave, Math.Max (t1, t2));
				}
				bool outside = o [0] < low [0] || o [0] > high [0] || o [1] < low [1] || o [1] > high [1] || o [2] < low [2] || o [2] > high [2];
				if (outside && enter <= leave && enter < best) {
					best = enter;
					hit = new RaycastHit { transform = box.transform, distance = enter };
				}
			}
			return hit.transform != null;
		}
	}
}
