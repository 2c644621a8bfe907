// Part of a plain stand-in for the Unity engine: the base of every engine object.
// An object that has been destroyed compares equal to null and converts to false, as in the engine.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		private static int s_nextInstanceId;

		private int m_instanceId;
		private string m_name = "";
		private HideFlags m_hideFlags;

		// Set once the object has really been destroyed (at the end of the frame for Destroy).
		internal bool m_destroyed;

		// Set while the object is being destroyed (its OnDisable and OnDestroy are running).
		internal bool m_destroying;

		public Object()
		{
			m_instanceId = ++s_nextInstanceId;
		}

		public virtual string name
		{
			get { return m_name; }
			set { m_name = value ?? ""; }
		}

		public HideFlags hideFlags
		{
			get { return m_hideFlags; }
			set { m_hideFlags = value; }
		}

		// Destroys the object at the end of the current frame.
		public static void Destroy(Object obj)
		{
			Destroy(obj, 0f);
		}

		// Destroys the object t seconds of game time from now, at the end of that frame.
		public static void Destroy(Object obj, float t)
		{
			Lifecycle.ScheduleDestroy(obj, t);
		}

		public static void DestroyObject(Object obj)
		{
			Destroy(obj, 0f);
		}

		public static void DestroyObject(Object obj, float t)
		{
			Destroy(obj, t);
		}

		// Destroys the object at once; a prefab held by Resources is kept unless allowDestroyingAssets.
		public static void DestroyImmediate(Object obj)
		{
			DestroyImmediate(obj, false);
		}

		public static void DestroyImmediate(Object obj, bool allowDestroyingAssets)
		{
			Lifecycle.DestroyNow(obj, allowDestroyingAssets);
		}

		// Copies a game object (with its children and the fields of their components) or a component
		// (with its game object); the copy is a root object in the scene named "<name>(Clone)".
		public static Object Instantiate(Object original)
		{
			return Cloner.Instantiate(original, false, Vector3.zero, Quaternion.identity);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return Cloner.Instantiate(original, true, position, rotation);
		}

		// The first active component of type T among the scene's objects, or null.
		public static T FindObjectOfType<T>() where T : Object
		{
			foreach (GameObject root in Lifecycle.Roots)
			{
				List<GameObject> tree = new List<GameObject>();
				GameObject.CollectTree(root, tree);
				foreach (GameObject go in tree)
				{
					if (!go.activeInHierarchy)
						continue;
					T found = go.GetComponent(typeof(T)) as T;
					if (found != null)
						return found;
				}
			}
			return null;
		}

		public static bool operator ==(Object x, Object y)
		{
			return CompareObjects(x, y);
		}

		public static bool operator !=(Object x, Object y)
		{
			return !CompareObjects(x, y);
		}

		public static implicit operator bool(Object exists)
		{
			return IsAlive(exists);
		}

		public override bool Equals(object other)
		{
			Object obj = other as Object;
			if ((object)obj == null && other != null)
				return false;
			return CompareObjects(this, obj);
		}

		public override int GetHashCode()
		{
			return m_instanceId;
		}

		public override string ToString()
		{
			return m_name + " (" + GetType().FullName + ")";
		}

		internal int instanceId
		{
			get { return m_instanceId; }
		}

		// A copy of the object's fields as a new object with its own id (Instantiate of an asset).
		internal Object CloneFields()
		{
			Object copy = (Object)MemberwiseClone();
			copy.m_instanceId = ++s_nextInstanceId;
			return copy;
		}

		internal static bool IsAlive(Object obj)
		{
			return (object)obj != null && !obj.m_destroyed;
		}

		private static bool CompareObjects(Object x, Object y)
		{
			bool xNull = (object)x == null;
			bool yNull = (object)y == null;
			if (xNull && yNull)
				return true;
			if (yNull)
				return !IsAlive(x);
			if (xNull)
				return !IsAlive(y);
			return ReferenceEquals(x, y);
		}
	}
}
