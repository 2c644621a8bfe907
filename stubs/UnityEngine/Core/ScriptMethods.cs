// Part of a plain stand-in for the Unity engine: the engine's messages that a script class has, found
// by name among its own and its base classes' methods (public or not), looked up once per class.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal sealed class ScriptMethods
	{
		private static readonly Dictionary<Type, ScriptMethods> s_cache = new Dictionary<Type, ScriptMethods>();

		public MethodInfo Awake;
		public MethodInfo OnEnable;
		public MethodInfo Start;
		public MethodInfo Update;
		public MethodInfo LateUpdate;
		public MethodInfo OnDisable;
		public MethodInfo OnDestroy;

		public static ScriptMethods For(Type type)
		{
			ScriptMethods methods;
			if (!s_cache.TryGetValue(type, out methods))
			{
				methods = new ScriptMethods();
				methods.Awake = Find(type, "Awake");
				methods.OnEnable = Find(type, "OnEnable");
				methods.Start = Find(type, "Start");
				methods.Update = Find(type, "Update");
				methods.LateUpdate = Find(type, "LateUpdate");
				methods.OnDisable = Find(type, "OnDisable");
				methods.OnDestroy = Find(type, "OnDestroy");
				s_cache[type] = methods;
			}
			return methods;
		}

		private static MethodInfo Find(Type type, string name)
		{
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(flags))
				{
					if (m.Name == name && m.GetParameters().Length == 0 && !m.IsGenericMethodDefinition)
						return m;
				}
			}
			return null;
		}
	}
}
