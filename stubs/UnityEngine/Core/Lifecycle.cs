// Part of a plain stand-in for the Unity engine: the scene's bookkeeping. It keeps the root objects
// of the scene and the scripts that have woken, calls the scripts' Awake, OnEnable, OnDisable and
// OnDestroy as objects are added, switched and destroyed, and destroys objects at the end of a frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static class Lifecycle
	{
		private struct PendingDestroy
		{
			public Object Target;
			public float DueTime;
		}

		private static readonly List<GameObject> s_roots = new List<GameObject>();
		private static readonly List<MonoBehaviour> s_scripts = new List<MonoBehaviour>();
		private static readonly List<PendingDestroy> s_pendingDestroy = new List<PendingDestroy>();

		public static void AddRoot(GameObject go)
		{
			if (go.m_isSceneRoot)
				return;
			go.m_isSceneRoot = true;
			s_roots.Add(go);
		}

		public static void RemoveRoot(GameObject go)
		{
			if (!go.m_isSceneRoot)
				return;
			go.m_isSceneRoot = false;
			s_roots.Remove(go);
		}

		public static List<GameObject> Roots
		{
			get { return s_roots; }
		}

		// Runs Awake and OnEnable of a script just added to an object that is active in the scene.
		public static void OnComponentAdded(Component component)
		{
			MonoBehaviour script = component as MonoBehaviour;
			if (script != null)
				RefreshBehaviour(script);
		}

		// After an object was switched on or off or moved in the tree: brings each script under it
		// up to date (Awake on first activation, OnEnable / OnDisable as it starts or stops running).
		public static void RefreshActivation(GameObject go)
		{
			List<GameObject> tree = new List<GameObject>();
			GameObject.CollectTree(go, tree);
			foreach (GameObject each in tree)
			{
				foreach (Component c in each.m_components.ToArray())
				{
					MonoBehaviour script = c as MonoBehaviour;
					if (script != null)
						RefreshBehaviour(script);
				}
			}
		}

		public static void RefreshBehaviour(MonoBehaviour script)
		{
			if (script.m_destroyed || script.m_destroying)
				return;
			bool running = script.m_gameObject.isRunning;
			if (running && !script.m_awoken)
			{
				script.m_awoken = true;
				script.m_methods = ScriptMethods.For(script.GetType());
				s_scripts.Add(script);
				Call(script, script.m_methods.Awake);
				if (script.m_destroyed || script.m_destroying)
					return;
				running = script.m_gameObject.isRunning;
			}
			bool shouldRun = running && script.enabled;
			if (shouldRun && !script.m_enableCalled)
			{
				script.m_enableCalled = true;
				Call(script, script.m_methods.OnEnable);
			}
			else if (!shouldRun && script.m_enableCalled)
			{
				script.m_enableCalled = false;
				Call(script, script.m_methods.OnDisable);
			}
			if (!running)
				Coroutines.StopAll(script);
		}

		// Start for each script that runs and has not started; Start returning IEnumerator is a coroutine.
		public static void RunStarts()
		{
			for (int i = 0; i < s_scripts.Count; i++)
			{
				MonoBehaviour script = s_scripts[i];
				if (script.m_started || !script.m_enableCalled || script.m_destroyed)
					continue;
				script.m_started = true;
				IEnumerator routine = Call(script, script.m_methods.Start) as IEnumerator;
				if (routine != null && !script.m_destroyed)
					script.StartCoroutine(routine);
			}
		}

		public static void RunUpdates()
		{
			int count = s_scripts.Count;
			for (int i = 0; i < count; i++)
			{
				MonoBehaviour script = s_scripts[i];
				if (script.m_started && script.m_enableCalled && !script.m_destroyed)
					Call(script, script.m_methods.Update);
			}
		}

		public static void RunLateUpdates()
		{
			int count = s_scripts.Count;
			for (int i = 0; i < count; i++)
			{
				MonoBehaviour script = s_scripts[i];
				if (script.m_started && script.m_enableCalled && !script.m_destroyed)
					Call(script, script.m_methods.LateUpdate);
			}
		}

		// Calls one of the engine's messages on a script; an exception is logged, as the engine does.
		public static object Call(MonoBehaviour script, MethodInfo method)
		{
			if (method == null)
				return null;
			try
			{
				return method.Invoke(script, null);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException);
				return null;
			}
		}

		public static void ScheduleDestroy(Object obj, float delay)
		{
			if ((object)obj == null || obj.m_destroyed)
				return;
			if (IsAsset(obj))
			{
				Debug.LogError("Destroying assets is not permitted to avoid data loss.");
				return;
			}
			PendingDestroy pending;
			pending.Target = obj;
			pending.DueTime = Time.time + Math.Max(0f, delay);
			s_pendingDestroy.Add(pending);
		}

		// Destroys what is due at the end of a frame (and what that destroying destroys in turn).
		public static void RunPendingDestroys()
		{
			for (int pass = 0; pass < 100 && s_pendingDestroy.Count > 0; pass++)
			{
				List<Object> due = new List<Object>();
				for (int i = s_pendingDestroy.Count - 1; i >= 0; i--)
				{
					if (s_pendingDestroy[i].DueTime <= Time.time)
					{
						due.Insert(0, s_pendingDestroy[i].Target);
						s_pendingDestroy.RemoveAt(i);
					}
				}
				if (due.Count == 0)
					break;
				foreach (Object obj in due)
					DestroyNow(obj, false);
			}
			s_scripts.RemoveAll(script => script.m_destroyed);
		}

		public static void DestroyNow(Object obj, bool allowDestroyingAssets)
		{
			if ((object)obj == null || obj.m_destroyed || obj.m_destroying)
				return;
			if (!allowDestroyingAssets && IsAsset(obj))
			{
				Debug.LogError("Destroying assets is not permitted to avoid data loss.");
				return;
			}
			GameObject go = obj as GameObject;
			if (go != null)
			{
				DestroyGameObject(go);
				return;
			}
			Component component = obj as Component;
			if (component != null)
			{
				DestroyComponent(component);
				return;
			}
			obj.m_destroyed = true;
			Resources.Forget(obj);
		}

		private static void DestroyGameObject(GameObject go)
		{
			List<GameObject> tree = new List<GameObject>();
			GameObject.CollectTree(go, tree);
			foreach (GameObject each in tree)
			{
				each.m_destroying = true;
				foreach (Component c in each.m_components)
					c.m_destroying = true;
			}
			foreach (GameObject each in tree)
			{
				foreach (Component c in each.m_components.ToArray())
				{
					MonoBehaviour script = c as MonoBehaviour;
					if (script != null && script.m_enableCalled)
					{
						script.m_enableCalled = false;
						Call(script, script.m_methods.OnDisable);
					}
				}
			}
			foreach (GameObject each in tree)
			{
				foreach (Component c in each.m_components.ToArray())
				{
					MonoBehaviour script = c as MonoBehaviour;
					if (script != null)
					{
						Coroutines.StopAll(script);
						if (script.m_awoken)
							Call(script, script.m_methods.OnDestroy);
					}
				}
			}
			go.transform.AttachTo(null);
			RemoveRoot(go);
			foreach (GameObject each in tree)
			{
				foreach (Component c in each.m_components)
					c.m_destroyed = true;
				each.m_destroyed = true;
			}
			if (go.m_isPrefabAsset)
				Resources.Forget(go);
		}

		private static void DestroyComponent(Component component)
		{
			if (component is Transform)
			{
				Debug.LogError("Can't destroy Transform component of '" + component.name + "'. If you want to destroy the game object, please call 'Destroy' on the game object instead.");
				return;
			}
			component.m_destroying = true;
			MonoBehaviour script = component as MonoBehaviour;
			if (script != null)
			{
				if (script.m_enableCalled)
				{
					script.m_enableCalled = false;
					Call(script, script.m_methods.OnDisable);
				}
				Coroutines.StopAll(script);
				if (script.m_awoken)
					Call(script, script.m_methods.OnDestroy);
			}
			component.m_gameObject.m_components.Remove(component);
			component.m_destroyed = true;
		}

		private static bool IsAsset(Object obj)
		{
			GameObject go = obj as GameObject;
			if (go != null)
				return go.isPrefabAsset;
			Component component = obj as Component;
			if (component != null)
				return (object)component.m_gameObject != null && component.m_gameObject.isPrefabAsset;
			return Resources.IsLoadedAsset(obj);
		}

		// GameObject.Find: an active object in the scene by name, or by a path "a/b/c" ("/a/b" starts at a root).
		public static GameObject FindInScene(string name)
		{
			if (string.IsNullOrEmpty(name))
				return null;
			bool fromRoot = name.StartsWith("/", StringComparison.Ordinal);
			string path = fromRoot ? name.Substring(1) : name;
			int slash = path.IndexOf('/');
			string first = slash < 0 ? path : path.Substring(0, slash);
			string rest = slash < 0 ? "" : path.Substring(slash + 1);
			foreach (GameObject root in s_roots.ToArray())
			{
				GameObject found = fromRoot ? MatchPath(root, first, rest) : FindBelow(root, first, rest);
				if (found != null)
					return found;
			}
			return null;
		}

		private static GameObject FindBelow(GameObject go, string first, string rest)
		{
			if (!go.activeSelf)
				return null;
			GameObject found = MatchPath(go, first, rest);
			if (found != null)
				return found;
			foreach (Transform child in go.transform.m_children)
			{
				found = FindBelow(child.m_gameObject, first, rest);
				if (found != null)
					return found;
			}
			return null;
		}

		private static GameObject MatchPath(GameObject go, string first, string rest)
		{
			if (go.name != first || go.m_destroyed || !go.activeInHierarchy)
				return null;
			if (rest.Length == 0)
				return go;
			Transform t = go.transform.Find(rest);
			if ((object)t == null || !t.m_gameObject.activeInHierarchy)
				return null;
			return t.m_gameObject;
		}

		// Every game object in the scene, and the prefabs kept by Resources.
		public static List<GameObject> AllGameObjects()
		{
			List<GameObject> all = new List<GameObject>();
			foreach (GameObject root in s_roots)
				GameObject.CollectTree(root, all);
			foreach (GameObject prefab in Resources.LoadedPrefabs())
				GameObject.CollectTree(prefab, all);
			return all;
		}
	}
}
