// Part of a plain stand-in for the Unity engine: Instantiate. A game object is copied with all its
// children and components; each component's serialised fields are copied (public fields and fields
// marked [SerializeField], and the hidden fields of public auto-properties), and references to objects
// and components inside the copied tree point at their copies. Other fields keep the values the new
// component's constructor gave them, as in the engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	internal static class Cloner
	{
		private const BindingFlags InstanceFields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
		private const int MaxDepth = 10;

		public static Object Instantiate(Object original, bool placed, Vector3 position, Quaternion rotation)
		{
			if (!Object.IsAlive(original))
				throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject sourceObject = original as GameObject;
			Component sourceComponent = original as Component;
			if ((object)sourceObject == null && (object)sourceComponent == null)
			{
				Object copy = original.CloneFields();
				copy.name = original.name + "(Clone)";
				return copy;
			}
			if ((object)sourceObject == null)
				sourceObject = sourceComponent.gameObject;

			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			GameObject clone = CopyTree(sourceObject, null, map);
			clone.name = sourceObject.name + "(Clone)";
			clone.transform.localPosition = placed ? position : sourceObject.transform.position;
			clone.transform.localRotation = placed ? rotation : sourceObject.transform.rotation;
			foreach (KeyValuePair<Object, Object> pair in map)
			{
				Component from = pair.Key as Component;
				if (from != null && !(from is Transform))
					CopyComponent(from, (Component)pair.Value, map);
			}
			Lifecycle.AddRoot(clone);
			Lifecycle.RefreshActivation(clone);
			if ((object)sourceComponent != null)
				return map[sourceComponent];
			return clone;
		}

		private static GameObject CopyTree(GameObject source, GameObject parent, Dictionary<Object, Object> map)
		{
			GameObject copy = new GameObject(source.name, false);
			copy.SetActiveFlag(source.activeSelf);
			copy.layer = source.layer;
			copy.hideFlags = source.hideFlags;
			map[source] = copy;
			map[source.transform] = copy.transform;
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localRotation = source.transform.localRotation;
			copy.transform.localScale = source.transform.localScale;
			if ((object)parent != null)
				copy.transform.AttachTo(parent.transform);
			foreach (Component component in source.m_components)
			{
				if (component is Transform || component.m_destroyed)
					continue;
				Component made = (Component)Activator.CreateInstance(component.GetType(), true);
				copy.AttachComponent(made);
				map[component] = made;
			}
			foreach (Transform child in source.transform.m_children)
			{
				if (!child.m_destroyed)
					CopyTree(child.gameObject, copy, map);
			}
			return copy;
		}

		private static void CopyComponent(Component from, Component to, Dictionary<Object, Object> map)
		{
			Behaviour behaviour = from as Behaviour;
			if (behaviour != null)
				((Behaviour)to).m_enabled = behaviour.m_enabled;
			to.hideFlags = from.hideFlags;
			for (Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
				CopyDeclaredFields(t, from, to, map, 0);
		}

		// Copies the serialised fields that type t declares from one object to another.
		private static void CopyDeclaredFields(Type t, object from, object to, Dictionary<Object, Object> map, int depth)
		{
			foreach (FieldInfo field in t.GetFields(InstanceFields))
			{
				if (!IsSerialized(field) || !IsSerializable(field.FieldType, 0))
					continue;
				field.SetValue(to, CopyValue(field.GetValue(from), field.FieldType, map, depth));
			}
		}

		private static bool IsSerialized(FieldInfo field)
		{
			if (field.IsInitOnly || field.IsLiteral || field.IsDefined(typeof(NonSerializedAttribute), false))
				return false;
			if (field.IsPublic || field.IsDefined(typeof(SerializeField), false))
				return true;
			// The hidden field of an auto-property with a public getter and setter.
			string name = field.Name;
			// Unity copies such a backing field only when it carries [field: SerializeField],
			// which the check above already accepts; this stub also copies the backing field of
			// any auto-property with a public getter and setter, while Unity serialises no
			// properties.
			if (name.StartsWith("<", StringComparison.Ordinal) && name.EndsWith(">k__BackingField", StringComparison.Ordinal))
			{
				PropertyInfo property = field.DeclaringType.GetProperty(name.Substring(1, name.Length - 17), InstanceFields);
				return property != null && property.GetMethod != null && property.GetMethod.IsPublic && property.SetMethod != null && property.SetMethod.IsPublic;
			}
			return false;
		}

		// The kinds of value the engine stores with an object.
		private static bool IsSerializable(Type type, int depth)
		{
			if (depth > MaxDepth)
				return false;
			if (type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal))
				return true;
			if (typeof(Object).IsAssignableFrom(type) || type == typeof(AnimationCurve))
				return true;
			// Here an array or list whose elements are themselves one-dimensional arrays or lists
			// also passes, because only the outer rank is checked. Unity serialises neither jagged
			// arrays nor nested lists.
			if (type.IsArray)
				return type.GetArrayRank() == 1 && IsSerializable(type.GetElementType(), depth + 1);
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
				return IsSerializable(type.GetGenericArguments()[0], depth + 1);
			if (type.Namespace == "UnityEngine" && type.IsValueType)
				return true;
			if (type.IsAbstract || type.IsInterface || typeof(Delegate).IsAssignableFrom(type))
				return false;
			return type.IsDefined(typeof(SerializableAttribute), false);
		}

		private static object CopyValue(object value, Type declared, Dictionary<Object, Object> map, int depth)
		{
			if (value == null)
				return null;
			Object obj = value as Object;
			if ((object)obj != null)
			{
				Object mapped;
				return map.TryGetValue(obj, out mapped) ? mapped : obj;
			}
			Type type = value.GetType();
			if (type.IsPrimitive || type.IsEnum || value is string || value is decimal)
				return value;
			AnimationCurve curve = value as AnimationCurve;
			if (curve != null)
				return new AnimationCurve(curve.keys);
			if (depth >= MaxDepth)
				return null;
			Array array = value as Array;
			if (array != null)
			{
				Type elementType = type.GetElementType();
				Array copy = Array.CreateInstance(elementType, array.Length);
				for (int i = 0; i < array.Length; i++)
					copy.SetValue(CopyValue(array.GetValue(i), elementType, map, depth + 1), i);
				return copy;
			}
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
			{
				Type elementType = type.GetGenericArguments()[0];
				IList copy = (IList)Activator.CreateInstance(type);
				foreach (object item in (IList)value)
					copy.Add(CopyValue(item, elementType, map, depth + 1));
				return copy;
			}
			if (type.Namespace == "UnityEngine" && type.IsValueType)
				return value;
			// A [Serializable] class or struct: a new one with its serialised fields copied.
			object made = type.IsValueType || type.GetConstructor(InstanceFields & ~BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null) == null
				? RuntimeHelpers.GetUninitializedObject(type)
				: Activator.CreateInstance(type, true);
			for (Type t = type; t != null && t != typeof(object) && t != typeof(ValueType); t = t.BaseType)
				CopyDeclaredFields(t, value, made, map, depth + 1);
			return made;
		}
	}
}
