// Stand-in for the game engine's object model (UnityEngine): Object, GameObject, Component,
// Behaviour, MonoBehaviour and Transform, with the members that the game's files call. The scene and
// the messages are kept by Engine.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		string objectName;

		public virtual string name {
			get { return objectName; }
			set { objectName = value; }
		}

		public static void Destroy (Object obj)
		{
			Destroy (obj, 0f);
		}

		public static void Destroy (Object obj, float t)
		{
			// Only a GameObject is scheduled for removal; destroying a component here does
			// nothing, unlike Unity, which removes that component from its object.
			if (obj is GameObject gameObject)
				Engine.ScheduleRemoval (gameObject, t);
		}

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			// The original is cast to GameObject, so passing a component throws
			// InvalidCastException here, unlike Unity, which clones the component's whole object
			// and returns the matching component.
			return Engine.Copy ((GameObject)original, position, rotation);
		}

		internal object ShallowCopy ()
		{
			return MemberwiseClone ();
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		internal bool prefab, destroyed, active = true;
		public string tag = "Untagged";

		public GameObject (string name) : this (name, new Transform ())
		{
		}

		internal GameObject (string name, Transform transform)
		{
			this.name = name;
			this.transform = transform;
			transform.children = new List<Transform> ();
			transform.parentTransform = null;
			Attach (transform);
			Engine.objects.Add (this);
		}

		public Transform transform { get; private set; }

		public GameObject gameObject {
			get { return this; }
		}

		public bool activeSelf {
			get { return active; }
		}

		public bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public Rigidbody rigidbody {
			get { return GetComponent<Rigidbody> (); }
		}

		public GUIText guiText {
			get { return GetComponent<GUIText> (); }
		}

		public void SetActive (bool value)
		{
			if (active == value)
				return;
			active = value;
			Engine.Reactivated (this);
		}

		public T GetComponent<T> () where T : Component
		{
			foreach (Component component in components)
				if (component is T found)
					return found;
			return null;
		}

		/// <summary>Host side: adds a component, which wakes at the next frame.</summary>
		public T AddComponent<T> () where T : Component, new()
		{
			// Unity runs Awake and OnEnable inside AddComponent on an active object; this stub
			// runs neither here.
			T component = new T ();
			Attach (component);
			return component;
		}

		internal void Attach (Component component)
		{
			component.owner = this;
			components.Add (component);
		}

		static List<GameObject> Active ()
		{
			return Engine.objects.FindAll (o => Engine.InScene (o) && o.activeInHierarchy);
		}

		public static GameObject Find (string name)
		{
			return Active ().Find (o => o.name == name);
		}

		public static GameObject FindGameObjectWithTag (string tag)
		{
			// An undefined tag just finds nothing here, since only strings are compared, unlike
			// Unity, which throws for a tag that is not defined.
			return Active ().Find (o => o.tag == tag);
		}

		public static GameObject[] FindGameObjectsWithTag (string tag)
		{
			return Active ().FindAll (o => o.tag == tag).ToArray ();
		}
	}

	public class Component : Object
	{
		internal GameObject owner;

		public GameObject gameObject {
			get { return owner; }
		}

		public Transform transform {
			get { return owner.transform; }
		}

		public override string name {
			get { return owner.name; }
			set { owner.name = value; }
		}

		public string tag {
			get { return owner.tag; }
		}

		public Rigidbody rigidbody {
			get { return owner.rigidbody; }
		}

		public GUIText guiText {
			get { return owner.guiText; }
		}

		public Renderer renderer {
			get { return owner.GetComponent<Renderer> (); }
		}

		public T GetComponent<T> () where T : Component
		{
			return owner.GetComponent<T> ();
		}
	}

	public class Behaviour : Component
	{
		bool on = true;

		public bool enabled {
			get { return on; }
			set {
				on = value;
				if (this is MonoBehaviour script)
					Engine.Refresh (script);
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awake, live, started;

		public void Invoke (string methodName, float time)
		{
			Engine.Schedule (this, methodName, time, -1);
		}

		public void InvokeRepeating (string methodName, float time, float repeatRate)
		{
			Engine.Schedule (this, methodName, time, repeatRate);
		}

		public void CancelInvoke ()
		{
			Engine.Cancel (this);
		}

		public void StartCoroutine (IEnumerator routine)
		{
			Engine.StartRoutine (this, routine);
		}

		public void StartCoroutine (string methodName)
		{
			Engine.StartRoutine (this, (IEnumerator)Engine.Send (this, methodName));
		}

		public static void print (object message)
		{
			Debug.Log (message);
		}
	}

	public class Transform : Component
	{
		Vector3 localPosition;
		Quaternion localRotation = Quaternion.identity;
		internal Transform parentTransform;
		internal List<Transform> children = new List<Transform> ();

		public Vector3 position {
			get { return parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition; }
			set { localPosition = parentTransform == null ? value : Quaternion.Inverse (parentTransform.rotation) * (value - parentTransform.position); }
		}

		public Quaternion rotation {
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse (parentTransform.rotation) * value; }
		}

		/// <summary>Setting it keeps the world pose.</summary>
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 keptPosition = position;
				Quaternion keptRotation = rotation;
				bool wasActive = gameObject.activeInHierarchy;
				if (parentTransform != null)
					parentTransform.children.Remove (this);
				parentTransform = value;
				if (value != null)
					value.children.Add (this);
				position = keptPosition;
				rotation = keptRotation;
				if (wasActive != gameObject.activeInHierarchy)
					Engine.Reactivated (gameObject);
			}
		}

		public int childCount {
			get { return children.Count; }
		}

		public Transform GetChild (int index)
		{
			return children [index];
		}

		public void Translate (Vector3 translation)
		{
			position += rotation * translation;
		}

		public void Translate (float x, float y, float z)
		{
			Translate (new Vector3 (x, y, z));
		}

		public void Rotate (Vector3 eulerAngles)
		{
			localRotation = localRotation * Quaternion.Euler (eulerAngles.x, eulerAngles.y, eulerAngles.z);
		}

		public void Rotate (Vector3 axis, float angle)
		{
			localRotation = localRotation * Quaternion.AngleAxis (angle, axis);
		}
	}
}
