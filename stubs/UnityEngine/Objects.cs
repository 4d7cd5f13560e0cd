// Stand-in for Unity's scene objects: Object, GameObject, Component, Behaviour, MonoBehaviour, Transform, coroutines.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Has no equality override, so a destroyed object stays non-null, unlike Unity, where it then
	/// equals null.
	/// </summary>
	public class Object
	{
		public string name;

		/// <summary>Removes the object (and its children) at the end of the frame.</summary>
		public static void Destroy(Object obj)
		{
			if (obj != null) Engine.doomed.Add(obj);
		}

		public static void DontDestroyOnLoad(Object obj)
		{
			var go = obj as GameObject ?? (obj as Component)?.gameObject;
			// Marks the root even when given a child; Unity does this only for root objects and
			// warns otherwise.
			if (go != null) go.transform.root.gameObject.kept = true;
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		internal bool self = true, kept, destroyed;
		internal readonly List<Component> components = new List<Component>();
		public Transform transform { get; private set; }

		public GameObject(string name)
		{
			this.name = name;
			transform = Add(new Transform());
			Engine.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return self; } }
		public bool activeInHierarchy { get { return self && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public void SetActive(bool value)
		{
			if (self == value) return;
			bool was = activeInHierarchy;
			self = value;
			if (was && !value) Engine.Deactivated(this);
			else if (!was && activeInHierarchy) Engine.Activated(this);
		}

		public T GetComponent<T>() where T : class
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = Add(new T());
			if (c is MonoBehaviour mb && activeInHierarchy) Engine.Wake(mb);
			return c;
		}

		T Add<T>(T c) where T : Component
		{
			c.go = this;
			c.name = name;
			components.Add(c);
			return c;
		}

		/// <summary>The first object of that name that is active in the hierarchy, or null.</summary>
		public static GameObject Find(string name)
		{
			// Matches whole names only; Unity's Find also takes a slash-separated path.
			return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		internal GameObject go;
		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }
		public string tag { get { return go.tag; } }
		public Animation animation { get { return go.animation; } }
		public Renderer renderer { get { return go.renderer; } }
		public GUITexture guiTexture { get { return go.GetComponent<GUITexture>(); } }
		public T GetComponent<T>() where T : class { return go.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		bool on = true;

		public bool enabled
		{
			get { return on; }
			set
			{
				if (on == value) return;
				on = value;
				if (this is MonoBehaviour mb && mb.awoken && go.activeInHierarchy) Engine.Send(mb, value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		internal readonly List<Coroutine> coroutines = new List<Coroutine>();

		/// <summary>Runs the routine to its first yield at once; the engine resumes it after that.</summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			// Starts on an inactive object too, where Unity refuses with an error.
			var c = new Coroutine { owner = this, routine = routine };
			coroutines.Add(c);
			Engine.Step(c);
			return c;
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal double resumeAt;
		internal int frame;
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public enum Space { World, Self }

	public class Transform : Component
	{
		Transform up_;
		internal readonly List<Transform> children = new List<Transform>();
		Vector3 localPos, scale = Vector3.one;
		Rot localRot = Rot.identity;

		public Transform parent
		{
			get { return up_; }
			set
			{
				// The local values stay, so the world pose moves with the new parent; Unity's
				// setter keeps the world pose.
				up_?.children.Remove(this);
				up_ = value;
				value?.children.Add(this);
			}
		}

		public Transform root { get { return up_ == null ? this : up_.root; } }
		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }

		internal Rot rotation
		{
			get { return up_ == null ? localRot : up_.rotation * localRot; }
			set { localRot = up_ == null ? value : up_.rotation.inverse * value; }
		}

		public Vector3 localPosition { get { return localPos; } set { localPos = value; } }
		public Vector3 localScale { get { return scale; } set { scale = value; } }

		public Vector3 position
		{
			// Only the parent's own scale applies to the offset, not the scales of further
			// ancestors as in Unity.
			get { return up_ == null ? localPos : up_.position + up_.rotation * Vector3.Scale(up_.scale, localPos); }
			set
			{
				if (up_ == null) { localPos = value; return; }
				Vector3 p = up_.rotation.inverse * (value - up_.position);
				localPos = new Vector3(p.x / up_.scale.x, p.y / up_.scale.y, p.z / up_.scale.z);
			}
		}

		public Vector3 eulerAngles { get { return rotation.ToEuler(); } set { rotation = Rot.Euler(value); } }
		public Vector3 localEulerAngles { get { return localRot.ToEuler(); } set { localRot = Rot.Euler(value); } }
		public Vector3 up { get { return rotation * Vector3.up; } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public Vector3 right { get { return rotation * Vector3.right; } }
		public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }

		public void Rotate(Vector3 eulers, Space relativeTo = Space.Self)
		{
			if (relativeTo == Space.Self) localRot = localRot * Rot.Euler(eulers);
			else rotation = Rot.Euler(eulers) * rotation;
		}

		public void Translate(Vector3 translation, Space relativeTo = Space.Self)
		{
			position = position + (relativeTo == Space.Self ? TransformDirection(translation) : translation);
		}

		public void LookAt(Vector3 worldPosition)
		{
			rotation = Rot.Look(worldPosition - position, Vector3.up);
		}
	}
}
