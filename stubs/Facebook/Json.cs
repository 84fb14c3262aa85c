// Stand-in for the Facebook SDK's Facebook.MiniJSON.Json: JSON text to and from plain .NET objects, handed on to
// System.Text.Json. Objects are Dictionary<string, object>, arrays List<object>, numbers long (integral) or double.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.Json;

namespace Facebook.MiniJSON
{
    public static class Json
    {
        /// <summary>The value the JSON text holds, or null when the text is null or not JSON.</summary>
        public static object Deserialize(string json)
        {
            if (json == null) return null;
            try
            {
                using (JsonDocument document = JsonDocument.Parse(json))
                    return ToObject(document.RootElement);
            }
            catch (JsonException)
            {
                return null;
            }
        }

        static object ToObject(JsonElement element)
        {
            switch (element.ValueKind)
            {
                case JsonValueKind.Object:
                    var dictionary = new Dictionary<string, object>();
                    foreach (JsonProperty property in element.EnumerateObject()) dictionary[property.Name] = ToObject(property.Value);
                    return dictionary;
                case JsonValueKind.Array:
                    var list = new List<object>();
                    foreach (JsonElement item in element.EnumerateArray()) list.Add(ToObject(item));
                    return list;
                case JsonValueKind.String: return element.GetString();
                case JsonValueKind.Number: return element.TryGetInt64(out long l) ? (object)l : element.GetDouble();
                case JsonValueKind.True: return true;
                case JsonValueKind.False: return false;
                default: return null;
            }
        }

        /// <summary>JSON text for dictionaries, lists, strings, numbers, bools and null (other values as their ToString()).</summary>
        public static string Serialize(object obj)
        {
            using (var stream = new MemoryStream())
            {
                using (var writer = new Utf8JsonWriter(stream, new JsonWriterOptions { Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping }))
                    Write(writer, obj);
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }

        static void Write(Utf8JsonWriter writer, object value)
        {
            switch (value)
            {
                case null: writer.WriteNullValue(); break;
                case string s: writer.WriteStringValue(s); break;
                case bool b: writer.WriteBooleanValue(b); break;
                case char c: writer.WriteStringValue(c.ToString()); break;
                case IDictionary dictionary:
                    writer.WriteStartObject();
                    foreach (DictionaryEntry entry in dictionary)
                    {
                        writer.WritePropertyName(entry.Key.ToString());
                        Write(writer, entry.Value);
                    }
                    writer.WriteEndObject();
                    break;
                case IEnumerable list:
                    writer.WriteStartArray();
                    foreach (object item in list) Write(writer, item);
                    writer.WriteEndArray();
                    break;
                case float f: writer.WriteRawValue(f.ToString("R", CultureInfo.InvariantCulture)); break;
                case double d: writer.WriteRawValue(d.ToString("R", CultureInfo.InvariantCulture)); break;
                // A decimal keeps its own digits here. MiniJSON converts it to double first, so it
                // can lose precision there.
                case decimal m: writer.WriteNumberValue(m); break;
                case sbyte _: case byte _: case short _: case ushort _: case int _: case uint _: case long _:
                    writer.WriteNumberValue(Convert.ToInt64(value, CultureInfo.InvariantCulture)); break;
                case ulong u: writer.WriteNumberValue(u); break;
                default: writer.WriteStringValue(value.ToString()); break;
            }
        }
    }
}
