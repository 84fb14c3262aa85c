// Stand-in for the Unity engine (UnityEngine.dll): the stand-in's own JSON-to-object reader for assets. Not Unity API, not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace UnityEngine
{
    /// <summary>
    /// Builds objects from JSON, as Unity's serializer fills assets. A JSON object becomes an instance of the requested
    /// type, or of the type its "$type" key names (full name). Each key sets the first match on the type or its bases:
    /// field "key", field "m_Key", field "_key", field "m_key", then a settable property "key" (any access); unknown keys
    /// are ignored. Numbers fit any numeric type (and bool: non-zero = true); enums read a name ("A, B" for flags) or a
    /// number; arrays fill T[] and List&lt;T&gt;; objects fill Dictionary&lt;K,V&gt;; a string where a UnityEngine.Object
    /// is expected makes a blank placeholder of that type with that name. OnAfterDeserialize then runs on every
    /// ISerializationCallbackReceiver of the graph, children before parents.
    /// </summary>
    public static class JsonAssets
    {
        const BindingFlags Declared = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        static readonly JsonDocumentOptions s_Options = new JsonDocumentOptions { AllowTrailingCommas = true, CommentHandling = JsonCommentHandling.Skip };
        static readonly Dictionary<(Type, string), MemberInfo> s_Members = new Dictionary<(Type, string), MemberInfo>();

        public static T FromJson<T>(string json) => (T)FromJson(json, typeof(T));

        public static object FromJson(string json, Type type)
        {
            using (var document = JsonDocument.Parse(json, s_Options))
            {
                var receivers = new List<ISerializationCallbackReceiver>();
                object result = Read(document.RootElement, type, receivers, "$");
                foreach (var receiver in receivers) receiver.OnAfterDeserialize();
                return result;
            }
        }

        /// <summary>Sets the members the JSON object names on an existing object.</summary>
        public static void Overwrite(string json, object target)
        {
            using (var document = JsonDocument.Parse(json, s_Options))
            {
                var receivers = new List<ISerializationCallbackReceiver>();
                // Unlike Unity's JsonUtility.FromJsonOverwrite, which sets only public or
                // [SerializeField] fields, this sets private fields, settable properties and
                // dictionaries too, also matching keys against m_ and _ prefixed field names.
                Fill(target, document.RootElement, receivers, "$");
                if (target is ISerializationCallbackReceiver self) receivers.Add(self);
                foreach (var receiver in receivers) receiver.OnAfterDeserialize();
            }
        }

        /// <summary>Loads an asset file for Resources and AssetBundle; errors are logged and give null.</summary>
        internal static Object LoadFile(string file, Type type)
        {
            try
            {
                var asset = (Object)FromJson(File.ReadAllText(file), type);
                if (asset != null && asset.m_Name == "")
                {
                    string name = Path.GetFileName(file);
                    foreach (var extension in new[] { ".json", ".asset" })
                        if (name.EndsWith(extension, StringComparison.OrdinalIgnoreCase)) name = name.Substring(0, name.Length - extension.Length);
                    asset.m_Name = name;
                }
                return asset;
            }
            catch (Exception e)
            {
                Debug.LogError("Cannot load asset " + file + ": " + e.Message);
                return null;
            }
        }

        static object Read(JsonElement e, Type type, List<ISerializationCallbackReceiver> receivers, string path)
        {
            if (e.ValueKind == JsonValueKind.Null) return type.IsValueType && Nullable.GetUnderlyingType(type) is null ? Activator.CreateInstance(type) : null;
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type == typeof(string)) return e.GetString();
            if (type.IsEnum) return e.ValueKind == JsonValueKind.String ? Enum.Parse(type, e.GetString()) : Enum.ToObject(type, e.GetInt64());
            if (type == typeof(bool)) return e.ValueKind == JsonValueKind.Number ? e.GetDouble() != 0 : e.GetBoolean();
            if (type == typeof(decimal)) return e.GetDecimal();
            if (type.IsPrimitive)
                return e.TryGetInt64(out long whole) ? Convert.ChangeType(whole, type, CultureInfo.InvariantCulture)
                                                     : Convert.ChangeType(e.GetDouble(), type, CultureInfo.InvariantCulture);
            if (e.ValueKind == JsonValueKind.String && typeof(Object).IsAssignableFrom(type))
            {
                var placeholder = type == typeof(Object) ? new Object() : (Object)Create(type);
                placeholder.m_Name = e.GetString();
                return placeholder;
            }
            if (e.ValueKind == JsonValueKind.Array) return ReadList(e, type, receivers, path);
            if (e.ValueKind != JsonValueKind.Object) throw new InvalidDataException(path + ": cannot read " + e.ValueKind + " as " + type);

            Type[] dictionary = GenericArguments(type, typeof(IDictionary<,>));
            if (dictionary != null)
            {
                var result = (IDictionary)Create(type.IsInterface ? typeof(Dictionary<,>).MakeGenericType(dictionary) : type);
                foreach (var property in e.EnumerateObject())
                    result[Key(property.Name, dictionary[0])] = Read(property.Value, dictionary[1], receivers, path + "." + property.Name);
                return result;
            }
            if (e.TryGetProperty("$type", out var typeName)) type = FindType(typeName.GetString(), type, path);
            object instance = Create(type);
            Fill(instance, e, receivers, path);
            if (instance is ISerializationCallbackReceiver receiver)
            {
                if (type.IsValueType) receiver.OnAfterDeserialize();
                else receivers.Add(receiver);
            }
            return instance;
        }

        static object ReadList(JsonElement e, Type type, List<ISerializationCallbackReceiver> receivers, string path)
        {
            var items = e.EnumerateArray().Select((item, i) => (item, i));
            if (type.IsArray)
            {
                var array = Array.CreateInstance(type.GetElementType(), e.GetArrayLength());
                foreach (var (item, i) in items) array.SetValue(Read(item, type.GetElementType(), receivers, path + "[" + i + "]"), i);
                return array;
            }
            Type[] element = GenericArguments(type, typeof(IEnumerable<>)) ?? throw new InvalidDataException(path + ": cannot read an array as " + type);
            var list = (IList)Create(type.IsInterface ? typeof(List<>).MakeGenericType(element) : type);
            foreach (var (item, i) in items) list.Add(Read(item, element[0], receivers, path + "[" + i + "]"));
            return list;
        }

        static void Fill(object target, JsonElement e, List<ISerializationCallbackReceiver> receivers, string path)
        {
            foreach (var property in e.EnumerateObject())
            {
                if (property.Name == "$type") continue;
                MemberInfo member = FindMember(target.GetType(), property.Name);
                string at = path + "." + property.Name;
                try
                {
                    if (member is FieldInfo field) field.SetValue(target, Read(property.Value, field.FieldType, receivers, at));
                    else if (member is PropertyInfo setter) setter.SetValue(target, Read(property.Value, setter.PropertyType, receivers, at));
                }
                catch (Exception ex) when (!(ex is InvalidDataException))
                {
                    throw new InvalidDataException(at + ": " + ex.Message, ex);
                }
            }
        }

        static MemberInfo FindMember(Type type, string key)
        {
            lock (s_Members)
            {
                if (s_Members.TryGetValue((type, key), out var member)) return member;
                string upper = key.Length == 0 ? key : char.ToUpperInvariant(key[0]) + key.Substring(1);
                foreach (var name in new[] { key, "m_" + upper, "_" + key, "m_" + key })
                    for (var t = type; member is null && t != null; t = t.BaseType) member = t.GetField(name, Declared);
                for (var t = type; member is null && t != null; t = t.BaseType)
                {
                    var property = t.GetProperty(key, Declared);
                    if (property != null && property.CanWrite && property.GetIndexParameters().Length == 0) member = property;
                }
                return s_Members[(type, key)] = member;
            }
        }

        static object Create(Type type)
        {
            if (type.IsAbstract || type.IsInterface || type == typeof(Object) || type == typeof(object))
                throw new InvalidDataException("cannot create an instance of " + type + ": name a concrete type with \"$type\"");
            return type.IsValueType || type.GetConstructor(Declared, null, Type.EmptyTypes, null) != null
                ? Activator.CreateInstance(type, true)
                : RuntimeHelpers.GetUninitializedObject(type);
        }

        static Type FindType(string name, Type expected, string path)
        {
            Type found = Type.GetType(name) ?? AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(name)).FirstOrDefault(t => t != null);
            if (found is null) throw new InvalidDataException(path + ": unknown $type " + name);
            if (!expected.IsAssignableFrom(found)) throw new InvalidDataException(path + ": $type " + name + " is not a " + expected);
            return found;
        }

        static Type[] GenericArguments(Type type, Type genericInterface)
        {
            if (type.IsGenericType && type.GetGenericTypeDefinition() == genericInterface) return type.GetGenericArguments();
            return type.GetInterfaces().FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == genericInterface)?.GetGenericArguments();
        }

        static object Key(string key, Type type) =>
            type == typeof(string) ? key : type.IsEnum ? Enum.Parse(type, key) : Convert.ChangeType(key, type, CultureInfo.InvariantCulture);
    }
}
