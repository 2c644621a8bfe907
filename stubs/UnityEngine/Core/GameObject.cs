// Part of a plain stand-in for the Unity engine: an object in the scene holding a transform and
// components. Objects made with new GameObject (or by Instantiate) start as root objects of the scene;
// prefabs loaded by Resources are kept outside the scene and never run.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> m_components = new List<Component>();
		private readonly Transform m_transform;
		private bool m_activeSelf = true;
		private int m_layer;

		// True on the root of a prefab kept by Resources: it and its children are outside the scene.
		internal bool m_isPrefabAsset;

		// True on a root object of the scene (set by Lifecycle.AddRoot and RemoveRoot).
		internal bool m_isSceneRoot;

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name) : this(name, false)
		{
			Lifecycle.AddRoot(this);
		}

		// Makes an object that is not yet in the scene (prefab loading and Instantiate place it).
		internal GameObject(string name, bool prefabAsset)
		{
			this.name = name;
			m_isPrefabAsset = prefabAsset;
			m_transform = new Transform();
			m_transform.m_gameObject = this;
			m_components.Add(m_transform);
		}

		public GameObject gameObject
		{
			get { return this; }
		}

		public Transform transform
		{
			get { return m_transform; }
		}

		public Collider collider
		{
			get { return GetComponent<Collider>(); }
		}

		public int layer
		{
			get { return m_layer; }
			set
			{
				if (value < 0 || value > 31)
				{
					Debug.LogError("A game object can only be in one layer. The layer needs to be in the range [0...31]");
					return;
				}
				m_layer = value;
			}
		}

		public bool activeSelf
		{
			get { return m_activeSelf; }
		}

		// Active itself and all its parents are active.
		public bool activeInHierarchy
		{
			get
			{
				for (Transform t = m_transform; (object)t != null; t = t.m_parent)
				{
					if (!t.m_gameObject.m_activeSelf)
						return false;
				}
				return true;
			}
		}

		public void SetActive(bool value)
		{
			if (m_destroyed || m_activeSelf == value)
				return;
			m_activeSelf = value;
			Lifecycle.RefreshActivation(this);
		}

		public static GameObject Find(string name)
		{
			return Lifecycle.FindInScene(name);
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type componentType)
		{
			if (componentType == null || !typeof(Component).IsAssignableFrom(componentType) || componentType.IsAbstract)
			{
				Debug.LogError("AddComponent asking for invalid type " + componentType);
				return null;
			}
			if (componentType == typeof(Transform))
			{
				Debug.LogError("Can't add component 'Transform' to " + name + " because such a component is already added to the game object!");
				return null;
			}
			Component component = (Component)Activator.CreateInstance(componentType, true);
			AttachComponent(component);
			Lifecycle.OnComponentAdded(component);
			return component;
		}

		// Adds a made component to the list without running anything (prefab loading and cloning).
		internal void AttachComponent(Component component)
		{
			component.m_gameObject = this;
			m_components.Add(component);
		}

		public T GetComponent<T>()
		{
			foreach (Component c in m_components)
			{
				if (c is T && !c.m_destroyed)
					return (T)(object)c;
			}
			return default(T);
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in m_components)
			{
				if (type.IsInstanceOfType(c) && !c.m_destroyed)
					return c;
			}
			return null;
		}

		public T[] GetComponents<T>()
		{
			List<T> found = new List<T>();
			foreach (Component c in m_components)
			{
				if (c is T && !c.m_destroyed)
					found.Add((T)(object)c);
			}
			return found.ToArray();
		}

		// Depth first over this object and its children, looking only at active objects.
		public T GetComponentInChildren<T>()
		{
			if (!activeInHierarchy)
				return default(T);
			return FindInChildren<T>(this);
		}

		public T[] GetComponentsInChildren<T>()
		{
			return GetComponentsInChildren<T>(false);
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			List<T> found = new List<T>();
			if (includeInactive || activeInHierarchy)
				CollectInChildren(this, includeInactive, found);
			return found.ToArray();
		}

		public void SendMessage(string methodName)
		{
			SendMessage(methodName, null, SendMessageOptions.RequireReceiver);
		}

		public void SendMessage(string methodName, object value)
		{
			SendMessage(methodName, value, SendMessageOptions.RequireReceiver);
		}

		public void SendMessage(string methodName, SendMessageOptions options)
		{
			SendMessage(methodName, null, options);
		}

		// Calls methodName (with no parameter, or with value) on every MonoBehaviour of this object.
		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			bool received = Messages.Send(this, methodName, value);
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		public void BroadcastMessage(string methodName)
		{
			BroadcastMessage(methodName, null, SendMessageOptions.RequireReceiver);
		}

		public void BroadcastMessage(string methodName, object value)
		{
			BroadcastMessage(methodName, value, SendMessageOptions.RequireReceiver);
		}

		public void BroadcastMessage(string methodName, SendMessageOptions options)
		{
			BroadcastMessage(methodName, null, options);
		}

		// Calls methodName on every MonoBehaviour of this object and of all its children.
		public void BroadcastMessage(string methodName, object value, SendMessageOptions options)
		{
			List<GameObject> targets = new List<GameObject>();
			CollectTree(this, targets);
			bool received = false;
			foreach (GameObject target in targets)
				received |= Messages.Send(target, methodName, value);
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("BroadcastMessage " + methodName + " has no receiver!");
		}

		public void SendMessageUpwards(string methodName)
		{
			SendMessageUpwards(methodName, null, SendMessageOptions.RequireReceiver);
		}

		public void SendMessageUpwards(string methodName, object value)
		{
			SendMessageUpwards(methodName, value, SendMessageOptions.RequireReceiver);
		}

		public void SendMessageUpwards(string methodName, SendMessageOptions options)
		{
			SendMessageUpwards(methodName, null, options);
		}

		// Calls methodName on every MonoBehaviour of this object and of each of its parents.
		public void SendMessageUpwards(string methodName, object value, SendMessageOptions options)
		{
			bool received = false;
			for (Transform t = m_transform; (object)t != null; t = t.m_parent)
				received |= Messages.Send(t.m_gameObject, methodName, value);
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessageUpwards " + methodName + " has no receiver!");
		}

		// The root of the tree this object is in is a prefab kept by Resources.
		internal bool isPrefabAsset
		{
			get { return root.m_isPrefabAsset; }
		}

		// Active in the hierarchy and in the scene: its behaviours run.
		internal bool isRunning
		{
			get { return !m_destroyed && activeInHierarchy && root.m_isSceneRoot; }
		}

		internal GameObject root
		{
			get
			{
				Transform t = m_transform;
				while ((object)t.m_parent != null)
					t = t.m_parent;
				return t.m_gameObject;
			}
		}

		// Sets the active flag without running anything (prefab loading and cloning).
		internal void SetActiveFlag(bool value)
		{
			m_activeSelf = value;
		}

		internal static void CollectTree(GameObject root, List<GameObject> into)
		{
			into.Add(root);
			foreach (Transform child in root.m_transform.m_children)
				CollectTree(child.m_gameObject, into);
		}

		private static T FindInChildren<T>(GameObject go)
		{
			foreach (Component c in go.m_components)
			{
				if (c is T && !c.m_destroyed)
					return (T)(object)c;
			}
			foreach (Transform child in go.m_transform.m_children)
			{
				if (!child.m_gameObject.m_activeSelf)
					continue;
				T found = FindInChildren<T>(child.m_gameObject);
				if (found != null)
					return found;
			}
			return default(T);
		}

		private static void CollectInChildren<T>(GameObject go, bool includeInactive, List<T> into)
		{
			foreach (Component c in go.m_components)
			{
				if (c is T && !c.m_destroyed)
					into.Add((T)(object)c);
			}
			foreach (Transform child in go.m_transform.m_children)
			{
				if (includeInactive || child.m_gameObject.m_activeSelf)
					CollectInChildren(child.m_gameObject, includeInactive, into);
			}
		}
	}
}
