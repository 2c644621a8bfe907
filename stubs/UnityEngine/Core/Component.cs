// Part of a plain stand-in for the Unity engine: a part attached to a game object.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject m_gameObject;

		public GameObject gameObject
		{
			get { return m_gameObject; }
		}

		public Transform transform
		{
			get { return m_gameObject == null ? null : m_gameObject.transform; }
		}

		// A component shares the name of its game object.
		public override string name
		{
			get { return m_gameObject == null ? base.name : m_gameObject.name; }
			set
			{
				if (m_gameObject == null)
					base.name = value;
				else
					m_gameObject.name = value;
			}
		}

		public Collider collider
		{
			get { return GetComponent<Collider>(); }
		}

		public T GetComponent<T>()
		{
			return m_gameObject.GetComponent<T>();
		}

		public Component GetComponent(Type type)
		{
			return m_gameObject.GetComponent(type);
		}

		public T GetComponentInChildren<T>()
		{
			return m_gameObject.GetComponentInChildren<T>();
		}

		public T[] GetComponents<T>()
		{
			return m_gameObject.GetComponents<T>();
		}

		public T[] GetComponentsInChildren<T>()
		{
			return m_gameObject.GetComponentsInChildren<T>(false);
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			return m_gameObject.GetComponentsInChildren<T>(includeInactive);
		}
	}

	// Component.SendMessage lives here as extension methods: the project has its own class named
	// SendMessage, which code inside MonoBehaviour subclasses names directly; an instance method of
	// that name on Component would hide it there.
	public static class ComponentMessages
	{
		public static void SendMessage(this Component component, string methodName)
		{
			component.gameObject.SendMessage(methodName, null, SendMessageOptions.RequireReceiver);
		}

		public static void SendMessage(this Component component, string methodName, object value)
		{
			component.gameObject.SendMessage(methodName, value, SendMessageOptions.RequireReceiver);
		}

		public static void SendMessage(this Component component, string methodName, SendMessageOptions options)
		{
			component.gameObject.SendMessage(methodName, null, options);
		}

		public static void SendMessage(this Component component, string methodName, object value, SendMessageOptions options)
		{
			component.gameObject.SendMessage(methodName, value, options);
		}
	}
}
