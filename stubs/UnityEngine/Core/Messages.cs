// Part of a plain stand-in for the Unity engine: calling a script's method by name with no argument
// or one argument (SendMessage and friends, StartCoroutine by name).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static class Messages
	{
		private const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		// Calls methodName on each MonoBehaviour of an active object; a method returning IEnumerator
		// is started as a coroutine. Returns whether some script had the method.
		public static bool Send(GameObject target, string methodName, object value)
		{
			if (!Object.IsAlive(target) || !target.activeInHierarchy)
				return false;
			bool received = false;
			foreach (Component c in target.m_components.ToArray())
			{
				MonoBehaviour script = c as MonoBehaviour;
				if (script == null)
					continue;
				MethodInfo method = FindMethod(script.GetType(), methodName, value);
				if (method == null)
					continue;
				received = true;
				Invoke(script, method, value);
			}
			return received;
		}

		// The method of that name with no parameter or with one that value fits, most derived class first.
		public static MethodInfo FindMethod(Type type, string methodName, object value)
		{
			MethodInfo withoutParameter = null;
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(Flags))
				{
					if (m.Name != methodName || m.IsGenericMethodDefinition)
						continue;
					ParameterInfo[] parameters = m.GetParameters();
					if (parameters.Length == 1 && Fits(parameters[0].ParameterType, value))
						return m;
					if (parameters.Length == 0 && withoutParameter == null)
						withoutParameter = m;
				}
			}
			return withoutParameter;
		}

		private static bool Fits(Type parameterType, object value)
		{
			if (value == null)
				return !parameterType.IsValueType || Nullable.GetUnderlyingType(parameterType) != null;
			return parameterType.IsInstanceOfType(value);
		}

		private static void Invoke(MonoBehaviour script, MethodInfo method, object value)
		{
			object[] args = method.GetParameters().Length == 0 ? null : new object[] { value };
			object result;
			try
			{
				result = method.Invoke(script, args);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException);
				return;
			}
			IEnumerator routine = result as IEnumerator;
			if (routine != null)
				script.StartCoroutine(routine);
		}
	}
}
