// Part of a plain stand-in for the Unity engine: reads a prefab written as JSON:
// {"name":"pfb_X","active":true,"layer":0,"localPosition":[0,0,0],"localScale":[1,1,1],
//  "components":[{"type":"XUI","enabled":true,"fields":{"comTitle":"@lbl_Title","m_nValue":3}}],
//  "children":[{"name":"lbl_Title","components":[{"type":"UILabel","fields":{"text":"abc"}}]}]}
// Component types are found by name in the loaded assemblies. Field values go into fields or properties
// of any visibility: numbers, strings, bools, enums by name, arrays and lists, objects by field name
// (or arrays of numbers for vectors and colours, "#RRGGBBAA" for colours), references "@a/b" to the
// object at that path from the prefab's root ("@" alone is the root) or, for a component field, to its
// component of that type, and references to an asset by its resource path ("Atlas/Common": the asset,
// or for a component field, that component of the prefab at that path).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
	internal static class PrefabReader
	{
		private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		private struct PendingFields
		{
			public Component Target;
			public JsonElement Fields;
		}

		private static readonly Dictionary<string, Type> s_types = new Dictionary<string, Type>(StringComparer.Ordinal);

		// The prefab's root object, kept outside the scene; null (with an error logged) if it cannot be read.
		public static GameObject Read(string file)
		{
			try
			{
				JsonDocumentOptions options = new JsonDocumentOptions { AllowTrailingCommas = true, CommentHandling = JsonCommentHandling.Skip };
				using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(file), options))
				{
					List<PendingFields> pending = new List<PendingFields>();
					GameObject root = Build(doc.RootElement, null, pending, file);
					foreach (PendingFields p in pending)
						ApplyFields(p.Target, p.Fields, root, file);
					return root;
				}
			}
			catch (Exception e) when (e is JsonException || e is IOException || e is InvalidOperationException || e is FormatException)
			{
				Debug.LogError("Prefab " + file + " cannot be read: " + e.Message);
				return null;
			}
		}

		private static GameObject Build(JsonElement e, GameObject parent, List<PendingFields> pending, string file)
		{
			string name = e.TryGetProperty("name", out JsonElement n) ? n.GetString() : "GameObject";
			GameObject go = new GameObject(name, (object)parent == null);
			if ((object)parent != null)
				go.transform.AttachTo(parent.transform);
			if (e.TryGetProperty("active", out JsonElement active))
				go.SetActiveFlag(active.GetBoolean());
			if (e.TryGetProperty("layer", out JsonElement layer))
				go.layer = layer.ValueKind == JsonValueKind.String ? LayerMask.NameToLayer(layer.GetString()) : layer.GetInt32();
			if (e.TryGetProperty("localPosition", out JsonElement position))
				go.transform.localPosition = (Vector3)Convert(position, typeof(Vector3), null, file);
			if (e.TryGetProperty("localScale", out JsonElement scale))
				go.transform.localScale = (Vector3)Convert(scale, typeof(Vector3), null, file);
			if (e.TryGetProperty("localEulerAngles", out JsonElement euler))
				go.transform.localEulerAngles = (Vector3)Convert(euler, typeof(Vector3), null, file);
			if (e.TryGetProperty("components", out JsonElement components))
			{
				foreach (JsonElement c in components.EnumerateArray())
					AddComponent(go, c, pending, file);
			}
			if (e.TryGetProperty("children", out JsonElement children))
			{
				foreach (JsonElement child in children.EnumerateArray())
					Build(child, go, pending, file);
			}
			return go;
		}

		private static void AddComponent(GameObject go, JsonElement c, List<PendingFields> pending, string file)
		{
			string typeName = c.GetProperty("type").GetString();
			Type type = FindType(typeName);
			if (type == null || !typeof(Component).IsAssignableFrom(type) || type.IsAbstract)
			{
				Debug.LogError("Prefab " + file + ": no component type " + typeName);
				return;
			}
			Component component;
			if (type == typeof(Transform))
			{
				component = go.transform;
			}
			else
			{
				component = (Component)Activator.CreateInstance(type, true);
				go.AttachComponent(component);
			}
			if (c.TryGetProperty("enabled", out JsonElement enabled))
			{
				if (component is Behaviour)
					((Behaviour)component).m_enabled = enabled.GetBoolean();
				else if (component is Collider)
					((Collider)component).enabled = enabled.GetBoolean();
			}
			if (c.TryGetProperty("fields", out JsonElement fields))
			{
				PendingFields p;
				p.Target = component;
				p.Fields = fields.Clone();
				pending.Add(p);
			}
		}

		private static void ApplyFields(Component target, JsonElement fields, GameObject root, string file)
		{
			foreach (JsonProperty field in fields.EnumerateObject())
			{
				if (!SetMember(target, target.GetType(), field.Name, field.Value, root, file))
					Debug.LogWarning("Prefab " + file + ": " + target.GetType().Name + " has no field " + field.Name);
			}
		}

		// Sets a field or a property (any visibility, declared by the type or a base type).
		private static bool SetMember(object target, Type type, string name, JsonElement value, GameObject root, string file)
		{
			for (Type t = type; t != null; t = t.BaseType)
			{
				// Unity's deserialiser only fills serialised fields. This reader fills any
				// instance field of that name that is not a constant, including private, readonly
				// or [NonSerialized] fields. Failing that, it sets any settable property without
				// index parameters, which Unity never sets while loading.
				FieldInfo field = t.GetField(name, Members);
				if (field != null && !field.IsLiteral)
				{
					field.SetValue(target, Convert(value, field.FieldType, root, file));
					return true;
				}
				PropertyInfo property = t.GetProperty(name, Members);
				if (property != null && property.SetMethod != null && property.GetIndexParameters().Length == 0)
				{
					property.SetValue(target, Convert(value, property.PropertyType, root, file));
					return true;
				}
			}
			return false;
		}

		private static object Convert(JsonElement v, Type t, GameObject root, string file)
		{
			Type nullable = Nullable.GetUnderlyingType(t);
			if (nullable != null)
				return v.ValueKind == JsonValueKind.Null ? null : Convert(v, nullable, root, file);
			if (v.ValueKind == JsonValueKind.Null)
				return t.IsValueType ? Activator.CreateInstance(t) : null;
			if (typeof(Object).IsAssignableFrom(t) && v.ValueKind == JsonValueKind.String)
				return Reference(v.GetString(), t, root, file);
			if (t == typeof(string))
				return v.ValueKind == JsonValueKind.String ? v.GetString() : v.GetRawText();
			if (t == typeof(bool))
				return v.ValueKind == JsonValueKind.String ? bool.Parse(v.GetString()) : v.GetBoolean();
			if (t.IsEnum)
			{
				if (v.ValueKind == JsonValueKind.String)
					return Enum.Parse(t, v.GetString(), true);
				return Enum.ToObject(t, v.GetInt64());
			}
			if (t == typeof(char))
				return v.GetString()[0];
			if (t.IsPrimitive || t == typeof(decimal))
			{
				object number = v.ValueKind == JsonValueKind.String
					? v.GetString()
					: (v.TryGetInt64(out long whole) ? (object)whole : v.GetDouble());
				return System.Convert.ChangeType(number, t, CultureInfo.InvariantCulture);
			}
			if (t == typeof(object))
				return Plain(v);
			if ((t == typeof(Color) || t == typeof(Color32)) && v.ValueKind == JsonValueKind.String)
				return HexColor(v.GetString(), t);
			if (t.IsArray)
			{
				Type elementType = t.GetElementType();
				Array array = Array.CreateInstance(elementType, v.GetArrayLength());
				int i = 0;
				foreach (JsonElement item in v.EnumerateArray())
					array.SetValue(Convert(item, elementType, root, file), i++);
				return array;
			}
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
			{
				Type elementType = t.GetGenericArguments()[0];
				IList list = (IList)Activator.CreateInstance(t);
				foreach (JsonElement item in v.EnumerateArray())
					list.Add(Convert(item, elementType, root, file));
				return list;
			}
			return Composite(v, t, root, file);
		}

		// A struct or class: from an object by member name, or from an array into its fields in order.
		private static object Composite(JsonElement v, Type t, GameObject root, string file)
		{
			object made = t.IsValueType || t.GetConstructor(Members & ~BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null) == null
				? System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(t)
				: Activator.CreateInstance(t, true);
			if (v.ValueKind == JsonValueKind.Array)
			{
				FieldInfo[] fields = t.GetFields(Members);
				int i = 0;
				foreach (JsonElement item in v.EnumerateArray())
				{
					if (i >= fields.Length)
						break;
					fields[i].SetValue(made, Convert(item, fields[i].FieldType, root, file));
					i++;
				}
				return made;
			}
			if (v.ValueKind != JsonValueKind.Object)
				throw new FormatException("a " + t.Name + " is written as an object or an array, not " + v.GetRawText());
			foreach (JsonProperty member in v.EnumerateObject())
			{
				if (!SetMember(made, t, member.Name, member.Value, root, file))
					Debug.LogWarning("Prefab " + file + ": " + t.Name + " has no field " + member.Name);
			}
			return made;
		}

		private static object Reference(string text, Type t, GameObject root, string file)
		{
			if (!text.StartsWith("@", StringComparison.Ordinal))
			{
				Object asset = Resources.Load(text, t);
				if ((object)asset == null)
					Debug.LogError("Prefab " + file + ": no " + t.Name + " asset at " + text);
				return asset;
			}
			if ((object)root == null)
			{
				Debug.LogWarning("Prefab " + file + ": '" + text + "' is not a reference (\"@path\")");
				return null;
			}
			string path = text.Substring(1);
			Transform found = path.Length == 0 ? root.transform : root.transform.Find(path);
			if ((object)found == null)
			{
				Debug.LogError("Prefab " + file + ": no object at " + text);
				return null;
			}
			if (t == typeof(Transform))
				return found;
			if (typeof(Component).IsAssignableFrom(t))
			{
				Component component = found.gameObject.GetComponent(t);
				if ((object)component == null)
					Debug.LogError("Prefab " + file + ": the object at " + text + " has no " + t.Name);
				return component;
			}
			return found.gameObject;
		}

		private static object HexColor(string text, Type t)
		{
			string hex = text.TrimStart('#');
			byte r = byte.Parse(hex.Substring(0, 2), NumberStyles.HexNumber);
			byte g = byte.Parse(hex.Substring(2, 2), NumberStyles.HexNumber);
			byte b = byte.Parse(hex.Substring(4, 2), NumberStyles.HexNumber);
			byte a = hex.Length >= 8 ? byte.Parse(hex.Substring(6, 2), NumberStyles.HexNumber) : (byte)255;
			Color32 c = new Color32(r, g, b, a);
			return t == typeof(Color32) ? (object)c : (Color)c;
		}

		private static object Plain(JsonElement v)
		{
			switch (v.ValueKind)
			{
				case JsonValueKind.String:
					return v.GetString();
				case JsonValueKind.True:
					return true;
				case JsonValueKind.False:
					return false;
				case JsonValueKind.Number:
					return v.TryGetInt64(out long whole) ? (object)whole : v.GetDouble();
				default:
					return v.GetRawText();
			}
		}

		// A type by full or simple name among the loaded assemblies (and the ones they reference).
		internal static Type FindType(string name)
		{
			Type found;
			if (s_types.TryGetValue(name, out found))
				return found;
			found = Search(name, AppDomain.CurrentDomain.GetAssemblies());
			if (found == null)
			{
				LoadReferencedAssemblies();
				found = Search(name, AppDomain.CurrentDomain.GetAssemblies());
			}
			if (found != null)
				s_types[name] = found;
			return found;
		}

		private static Type Search(string name, Assembly[] assemblies)
		{
			foreach (Assembly assembly in assemblies)
			{
				Type t = assembly.GetType(name, false);
				if (t != null)
					return t;
			}
			foreach (Assembly assembly in assemblies)
			{
				Type[] types;
				try
				{
					types = assembly.GetTypes();
				}
				catch (ReflectionTypeLoadException e)
				{
					types = e.Types;
				}
				foreach (Type t in types)
				{
					if (t != null && t.Name == name && typeof(Component).IsAssignableFrom(t))
						return t;
				}
			}
			return null;
		}

		private static void LoadReferencedAssemblies()
		{
			HashSet<string> seen = new HashSet<string>(StringComparer.Ordinal);
			Queue<Assembly> queue = new Queue<Assembly>(AppDomain.CurrentDomain.GetAssemblies());
			foreach (Assembly a in queue)
				seen.Add(a.FullName);
			while (queue.Count > 0)
			{
				Assembly assembly = queue.Dequeue();
				foreach (AssemblyName reference in assembly.GetReferencedAssemblies())
				{
					if (!seen.Add(reference.FullName))
						continue;
					try
					{
						queue.Enqueue(Assembly.Load(reference));
					}
					catch (IOException)
					{
					}
					catch (BadImageFormatException)
					{
					}
				}
			}
		}
	}
}
