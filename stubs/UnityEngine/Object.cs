// Stand-in for Unity: objects, game objects and components, in plain form. The host (Host.cs) runs their messages.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		private string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		public override bool Equals(object other) { return base.Equals(other); }
		public override int GetHashCode() { return base.GetHashCode(); }

		static bool Alive(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }

		public static implicit operator bool(Object o) { return Alive(o); }

		public static bool operator ==(Object a, Object b)
		{
			if (ReferenceEquals(a, b))
				return true;
			if (ReferenceEquals(a, null))
				return !Alive(b);
			if (ReferenceEquals(b, null))
				return !Alive(a);
			return false;
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public static Object Instantiate(Object original)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			GameObject copy = Host.Clone(source);
			if (original is GameObject)
				return copy;
			return copy.components[source.components.IndexOf((Component)original)];
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Object copy = Instantiate(original);
			Transform t = copy is GameObject ? ((GameObject)copy).transform : ((Component)copy).transform;
			t.position = position;
			t.eulerAngles = rotation.eulerAngles;
			return copy;
		}

		public static void Destroy(Object target)
		{
			if (Alive(target))
				Host.pendingDestroy.Add(target);
		}

		public static void Destroy(Object target, float t) { Host.destroyLater.Add(new KeyValuePair<Object, float>(target, Time.time + t)); }

		/// <summary>
		/// Only a GameObject is accepted here, since a Component fails the cast; Unity also accepts
		/// a Component and keeps its whole game object.
		/// </summary>
		public static void DontDestroyOnLoad(Object target) { ((GameObject)target).keptOnLoad = true; }

		public static Object FindObjectOfType(Type type)
		{
			Object[] all = FindObjectsOfType(type);
			return all.Length > 0 ? all[0] : null;
		}

		public static Object[] FindObjectsOfType(Type type)
		{
			List<Object> found = new List<Object>();
			foreach (GameObject go in Host.scene)
				foreach (Component c in go.components)
					if (type.IsInstanceOfType(c))
						found.Add(c);
			Array array = Array.CreateInstance(type, found.Count);
			for (int i = 0; i < found.Count; i++)
				array.SetValue(found[i], i);
			return (Object[])array;
		}
	}

	public sealed class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		public string tag = "Untagged";
		internal bool keptOnLoad;
		/// <summary>
		/// Always true in this stub, unlike Unity, where it turns false after SetActive(false).
		/// </summary>
		public bool activeSelf { get { return true; } }

		public GameObject(string name)
		{
			this.name = name;
			Attach(new Transform());
			Host.Created(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }

		internal Component Attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public Component AddComponent(Type type)
		{
			Component c = Attach((Component)Activator.CreateInstance(type));
			if (!Host.building && !Host.buildingAsset)
				Host.Awaken(new List<GameObject> { this }, c);
			return c;
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(string className)
		{
			foreach (System.Reflection.Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
				foreach (Type type in new[] { assembly.GetType("UnityEngine." + className), assembly.GetType(className) })
					if (type != null && typeof(Component).IsAssignableFrom(type))
						return AddComponent(type);
			Debug.LogError("AddComponent: no class named " + className);
			return null;
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType(c) && !c.destroyed)
					return c;
			return null;
		}

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		public Component GetComponentInChildren(Type type)
		{
			Component c = GetComponent(type);
			for (int i = 0; c == null && i < transform.children.Count; i++)
				c = transform.children[i].gameObject.GetComponentInChildren(type);
			return c;
		}

		public void SendMessage(string methodName, object value = null)
		{
			if (!Host.Send(this, methodName, value))
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		public static GameObject Find(string name)
		{
			foreach (GameObject go in Host.scene)
				if (go.name == name && !go.destroyed)
					return go;
			return null;
		}

		public static GameObject FindWithTag(string tag)
		{
			foreach (GameObject go in Host.scene)
				if (go.tag == tag && !go.destroyed)
					return go;
			return null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Animation animation { get { return gameObject.animation; } }
		public GUITexture guiTexture { get { return gameObject.guiTexture; } }
		public Collider collider { get { return gameObject.collider; } }

		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public Component GetComponentInChildren(Type type) { return gameObject.GetComponentInChildren(type); }

		internal virtual Component CopyTo(GameObject target)
		{
			Component copy = (Component)MemberwiseClone();
			copy.destroyed = false;
			return target.Attach(copy);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public Coroutine StartCoroutine_Auto(IEnumerator routine) { return Host.StartCoroutine(this, routine); }

		internal override Component CopyTo(GameObject target)
		{
			MonoBehaviour copy = (MonoBehaviour)base.CopyTo(target);
			copy.started = false;
			return copy;
		}
	}

	public class Transform : Component
	{
		private Transform parentTransform;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Vector3 eulerAngles;

		/// <summary>
		/// Adds only the parent's position, so the parent's rotation and scale are ignored, unlike
		/// Unity, which applies the parent's full transform.
		/// </summary>
		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 kept = position;
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null)
					value.children.Add(this);
				position = kept;
			}
		}

		/// <summary>
		/// Adds the angles component by component and wraps them with %, which leaves negative sums
		/// negative; Unity composes the rotation in the object's own space instead, so results
		/// differ once more than one axis turns.
		/// </summary>
		public void Rotate(Vector3 eulers)
		{
			eulerAngles = new Vector3((eulerAngles.x + eulers.x) % 360, (eulerAngles.y + eulers.y) % 360, (eulerAngles.z + eulers.z) % 360);
		}

		public void Rotate(Vector3 axis, float angle) { Rotate(axis * angle); }

		public Vector3 TransformDirection(Vector3 direction) { return Quaternion.Euler(eulerAngles.x, eulerAngles.y, eulerAngles.z) * direction; }

		/// <summary>
		/// Checks direct children by exact name only; Unity's lookup also follows paths such as
		/// "a/b".
		/// </summary>
		public Transform FindChild(string name)
		{
			foreach (Transform child in children)
				if (child.name == name)
					return child;
			return null;
		}
	}
}
