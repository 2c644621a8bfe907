// A plain stand-in for the game's servers: reads and writes the fields of the project's packet and
// struct classes by reflection, and converts single values between them and the world file's JSON.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Nodes;
using contentsBase;
using utilCommon;

namespace gameServer
{
    /// <summary>
    /// A field value reached from a packet, a struct or a world record: structs are walked into, so
    /// m_serialPlayer inside T_stPlayerInfo.m_stPlayerInfoBasic is a leaf of T_stPlayerInfo. Leaves
    /// of objects carry Value, leaves of world records carry Node and the JSON object that holds it.
    /// </summary>
    public class Leaf
    {
        public FieldInfo Field;
        public object Value;
        public JsonNode Node;
        public JsonObject Owner;

        public string Name { get { return Field.Name; } }
        public Type Type { get { return Field.FieldType; } }
    }

    public static class WorldValues
    {
        // packetVector keeps its element type name private; it is read here until Core offers it.
        static readonly FieldInfo s_vectorTypeName = typeof(packetVector).GetField("m_strType", BindingFlags.NonPublic | BindingFlags.Instance);
        static readonly Dictionary<Type, FieldInfo[]> s_fields = new Dictionary<Type, FieldInfo[]>();
        static readonly Dictionary<FieldInfo, string> s_fieldVectorTypes = new Dictionary<FieldInfo, string>();

        public static FieldInfo[] Fields(Type type)
        {
            lock (s_fields)
            {
                FieldInfo[] fields;
                if (!s_fields.TryGetValue(type, out fields))
                {
                    fields = type.GetFields(BindingFlags.Public | BindingFlags.Instance);
                    s_fields[type] = fields;
                }
                return fields;
            }
        }

        /// <summary>
        /// Types sent as one value: numbers, enums, strings, dates and match keys.
        /// </summary>
        public static bool IsValue(Type type)
        {
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(T_MINIDATETIME) || type == typeof(T_MATCHKEY);
        }

        public static bool IsStruct(Type type)
        {
            return typeof(netCustomBase).IsAssignableFrom(type) && !IsValue(type);
        }

        public static string VectorTypeName(packetVector vector)
        {
            return (string)s_vectorTypeName.GetValue(vector);
        }

        /// <summary>
        /// The element type name a packetVector field is created with (its class builds it).
        /// </summary>
        public static string VectorTypeName(FieldInfo field)
        {
            lock (s_fieldVectorTypes)
            {
                string name;
                if (!s_fieldVectorTypes.TryGetValue(field, out name))
                {
                    name = VectorTypeName((packetVector)field.GetValue(Activator.CreateInstance(field.DeclaringType)));
                    s_fieldVectorTypes[field] = name;
                }
                return name;
            }
        }

        /// <summary>
        /// The class of a vector's elements, or null when no allocator is registered for the name
        /// (the client could not read such elements either).
        /// </summary>
        public static Type VectorElementType(string typeName)
        {
            object element = packetVector.Alloc(typeName);
            return element == null ? null : element.GetType();
        }

        /// <summary>
        /// Two leaves hold the same thing when name and type agree, and for vectors the element type.
        /// </summary>
        public static bool SameKind(Leaf a, Leaf b)
        {
            if (a.Name != b.Name || a.Type != b.Type)
                return false;
            if (a.Type == typeof(packetVector))
                return VectorTypeName(a.Field) == VectorTypeName(b.Field);
            return true;
        }

        /// <summary>
        /// Leaves of an object, structs walked into, top-level fields first.
        /// </summary>
        public static List<Leaf> Leaves(object value)
        {
            var leaves = new List<Leaf>();
            AddLeaves(value, leaves);
            return leaves;
        }

        static void AddLeaves(object value, List<Leaf> leaves)
        {
            var structs = new List<object>();
            foreach (FieldInfo field in Fields(value.GetType()))
            {
                object fieldValue = field.GetValue(value);
                if (fieldValue == null)
                    continue;
                if (IsStruct(field.FieldType))
                    structs.Add(fieldValue);
                else
                    leaves.Add(new Leaf { Field = field, Value = fieldValue });
            }
            foreach (object child in structs)
                AddLeaves(child, leaves);
        }

        /// <summary>
        /// Leaves of a world record of the given class, in the same order as for objects.
        /// </summary>
        public static List<Leaf> Leaves(Type type, JsonObject record)
        {
            var leaves = new List<Leaf>();
            AddLeaves(type, record, leaves);
            return leaves;
        }

        static void AddLeaves(Type type, JsonObject record, List<Leaf> leaves)
        {
            var structs = new List<KeyValuePair<Type, JsonObject>>();
            foreach (FieldInfo field in Fields(type))
            {
                JsonNode node;
                if (!record.TryGetPropertyValue(field.Name, out node) || node == null)
                    continue;
                if (IsStruct(field.FieldType) && node is JsonObject)
                    structs.Add(new KeyValuePair<Type, JsonObject>(field.FieldType, (JsonObject)node));
                else
                    leaves.Add(new Leaf { Field = field, Node = node, Owner = record });
            }
            foreach (var child in structs)
                AddLeaves(child.Key, child.Value, leaves);
        }

        /// <summary>
        /// Reads one value of the world file: numbers, enum names or numbers, strings, dates
        /// ("2014-03-01 18:00:00", "now", "now+2d", "now-3h", "now+30m") and match keys
        /// ({"m_serialGames": 1, "m_serialMatch": 2}).
        /// </summary>
        public static object FromJson(Type type, JsonNode node)
        {
            if (type == typeof(string))
                return node.GetValueKind() == JsonValueKind.String ? node.GetValue<string>() : node.ToJsonString();
            if (type.IsEnum)
            {
                if (node.GetValueKind() == JsonValueKind.String)
                    return Enum.Parse(type, node.GetValue<string>());
                return Enum.ToObject(type, (long)Number(node));
            }
            if (type == typeof(bool))
                return node.GetValueKind() == JsonValueKind.True || (node.GetValueKind() == JsonValueKind.Number && Number(node) != 0);
            if (type.IsPrimitive)
            {
                if (node.GetValueKind() == JsonValueKind.True || node.GetValueKind() == JsonValueKind.False)
                    return Convert.ChangeType(node.GetValueKind() == JsonValueKind.True ? 1 : 0, type);
                if (type == typeof(float) || type == typeof(double))
                    return Convert.ChangeType(double.Parse(node.ToJsonString(), CultureInfo.InvariantCulture), type);
                return Convert.ChangeType(Number(node), type);
            }
            if (type == typeof(T_MINIDATETIME))
            {
                if (node.GetValueKind() == JsonValueKind.Number)
                    return new T_MINIDATETIME { m_n64time = (long)Number(node) };
                return Date(node.GetValue<string>());
            }
            if (type == typeof(T_MATCHKEY))
            {
                var key = (JsonObject)node;
                return new T_MATCHKEY((long)Number(key["m_serialGames"]), (long)Number(key["m_serialMatch"]));
            }
            throw new ArgumentException("not a single value: " + type.Name);
        }

        public static decimal Number(JsonNode node)
        {
            return decimal.Parse(node.ToJsonString(), NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        static T_MINIDATETIME Date(string text)
        {
            DateTime date;
            if (text.StartsWith("now"))
            {
                date = DateTime.Now;
                if (text.Length > 3)
                {
                    double amount = double.Parse(text.Substring(3, text.Length - 4), CultureInfo.InvariantCulture);
                    switch (text[text.Length - 1])
                    {
                        case 'd': date = date.AddDays(amount); break;
                        case 'h': date = date.AddHours(amount); break;
                        case 'm': date = date.AddMinutes(amount); break;
                        default: throw new FormatException("date offset ends in d, h or m: " + text);
                    }
                }
                text = date.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            }
            return new T_MINIDATETIME(text);
        }

        /// <summary>
        /// Writes one value, a struct or a vector as the world file holds it.
        /// </summary>
        public static JsonNode ToJson(object value)
        {
            if (value == null)
                return null;
            Type type = value.GetType();
            if (type == typeof(string))
                return JsonValue.Create((string)value);
            if (type.IsEnum)
                return JsonValue.Create(value.ToString());
            if (type == typeof(bool))
                return JsonValue.Create((bool)value);
            if (type == typeof(float) || type == typeof(double))
                return JsonValue.Create(Convert.ToDouble(value));
            if (type == typeof(ulong))
                return JsonValue.Create((ulong)value);
            if (type.IsPrimitive)
                return JsonValue.Create(Convert.ToInt64(value));
            if (type == typeof(T_MINIDATETIME))
            {
                var date = (T_MINIDATETIME)value;
                return JsonValue.Create(string.Format("{0:D4}-{1:D2}-{2:D2} {3:D2}:{4:D2}:{5:D2}", date.nYear, date.nMonth, date.nDay, date.nHour, date.nMinute, date.nSecond));
            }
            if (type == typeof(T_MATCHKEY))
            {
                var key = (T_MATCHKEY)value;
                return new JsonObject { ["m_serialGames"] = key.GetGameSerial(), ["m_serialMatch"] = key.GetMatchSerial() };
            }
            if (value is packetVector)
            {
                var vector = (packetVector)value;
                var array = new JsonArray();
                for (int i = 0; i < vector.Length(); i++)
                    array.Add(ToJson(vector[i]));
                return array;
            }
            var record = new JsonObject();
            foreach (FieldInfo field in Fields(type))
            {
                object fieldValue = field.GetValue(value);
                if (fieldValue != null)
                    record[field.Name] = ToJson(fieldValue);
            }
            return record;
        }

        /// <summary>
        /// Values compare as the world file writes them, so 5 and 5L, or an enum and its name, agree.
        /// </summary>
        public static bool SameValue(object value, JsonNode node, Type type)
        {
            return ToJson(value).ToJsonString() == ToJson(FromJson(type, node)).ToJsonString();
        }

        /// <summary>
        /// Puts elements into a packetVector field's own vector, which carries the element type name.
        /// </summary>
        public static void FillVector(object target, FieldInfo field, IEnumerable<object> elements)
        {
            var vector = (packetVector)field.GetValue(target);
            vector.Clear();
            foreach (object element in elements)
                vector.Add(element);
        }

        /// <summary>
        /// A short text of the fields that identify a packet: route key, serials, login id, error.
        /// </summary>
        public static string KeyText(object packet)
        {
            var text = new System.Text.StringBuilder();
            foreach (FieldInfo field in Fields(packet.GetType()))
            {
                if (!IsValue(field.FieldType))
                    continue;
                if (field.Name == "m_keyRoute" || World.IsSerial(field.Name) || field.Name == "m_strLoginId" || field.Name == "m_eErrorCode")
                    text.Append(' ').Append(field.Name).Append('=').Append(field.GetValue(packet));
            }
            return text.ToString();
        }
    }
}
