// Part of a plain stand-in for the Unity engine: the base of the project's scripts. The engine calls
// the script's own methods by name (Awake, OnEnable, Start, Update, LateUpdate, OnDisable, OnDestroy),
// public or private, and runs its coroutines; see Lifecycle and PlayerLoop.
using System;
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		// Lifecycle state kept by the engine.
		internal bool m_awoken;
		internal bool m_enableCalled;
		internal bool m_started;
		internal ScriptMethods m_methods;

		// Runs routine as a coroutine: at once up to its first yield, then each frame as it asks.
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			if (routine == null)
			{
				Debug.LogError("StartCoroutine: the routine is null");
				return null;
			}
			return Coroutines.Start(this, routine, null);
		}

		// Runs the method of that name (returning IEnumerator) as a coroutine that StopCoroutine can stop.
		public Coroutine StartCoroutine(string methodName)
		{
			return StartCoroutine(methodName, null);
		}

		public Coroutine StartCoroutine(string methodName, object value)
		{
			MethodInfo method = Messages.FindMethod(GetType(), methodName, value);
			if (method == null || !typeof(IEnumerator).IsAssignableFrom(method.ReturnType))
			{
				Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
				return null;
			}
			IEnumerator routine;
			try
			{
				routine = (IEnumerator)method.Invoke(this, method.GetParameters().Length == 0 ? null : new object[] { value });
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException);
				return null;
			}
			if (routine == null)
				return null;
			return Coroutines.Start(this, routine, methodName);
		}

		// Stops the coroutines of this script that were started by the method name.
		public void StopCoroutine(string methodName)
		{
			Coroutines.StopByName(this, methodName);
		}

		public void StopAllCoroutines()
		{
			Coroutines.StopAll(this);
		}

		internal override void OnEnabledChanged()
		{
			Lifecycle.RefreshBehaviour(this);
		}
	}
}
