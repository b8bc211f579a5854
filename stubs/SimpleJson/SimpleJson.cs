// SimpleJson replacement: JSON text to JsonObject/JsonArray/string/long/double/bool/null and back, and plain objects through their public fields and properties.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;

namespace SimpleJson
{
    public static class SimpleJson
    {
        public static string SerializeObject(object json)
        {
            StringBuilder sb = new StringBuilder();
            Write(sb, json);
            return sb.ToString();
        }

        // Numbers without a fraction or exponent become long (double when too big), others double.
        public static object DeserializeObject(string json)
        {
            int i = 0;
            object value = Parse(json, ref i);
            SkipSpace(json, ref i);
            if (i != json.Length) throw new SerializationException("Invalid JSON string");
            return value;
        }

        // Fills a new T's public fields and properties from the same-named members of the text.
        public static T DeserializeObject<T>(string json)
        {
            return (T)ConvertTo(DeserializeObject(json), typeof(T));
        }

        static void Write(StringBuilder sb, object value)
        {
            if (value == null) sb.Append("null");
            else if (value is string || value is char) WriteString(sb, value.ToString());
            else if (value is bool) sb.Append((bool)value ? "true" : "false");
            else if (value is Enum) sb.Append(Convert.ToInt64(value).ToString(CultureInfo.InvariantCulture));
            else if (value.GetType().IsPrimitive || value is decimal) sb.Append(Convert.ToString(value, CultureInfo.InvariantCulture));
            else if (value is IDictionary)
            {
                sb.Append('{');
                bool first = true;
                foreach (DictionaryEntry e in (IDictionary)value)
                {
                    if (!first) sb.Append(',');
                    first = false;
                    WriteString(sb, Convert.ToString(e.Key, CultureInfo.InvariantCulture));
                    sb.Append(':');
                    Write(sb, e.Value);
                }
                sb.Append('}');
            }
            else if (value is IEnumerable)
            {
                sb.Append('[');
                bool first = true;
                foreach (object item in (IEnumerable)value)
                {
                    if (!first) sb.Append(',');
                    first = false;
                    Write(sb, item);
                }
                sb.Append(']');
            }
            else
            {
                // DateTime, Guid and Uri values come here and are written member by member as JSON
                // objects. SimpleJson's default strategy writes them as strings.
                sb.Append('{');
                bool first = true;
                foreach (MemberInfo m in value.GetType().GetMembers(BindingFlags.Public | BindingFlags.Instance))
                {
                    PropertyInfo p = m as PropertyInfo;
                    if (!(m is FieldInfo) && (p == null || !p.CanRead || p.GetIndexParameters().Length > 0)) continue;
                    if (!first) sb.Append(',');
                    first = false;
                    WriteString(sb, m.Name);
                    sb.Append(':');
                    Write(sb, p != null ? p.GetValue(value) : ((FieldInfo)m).GetValue(value));
                }
                sb.Append('}');
            }
        }

        static void WriteString(StringBuilder sb, string s)
        {
            sb.Append('"');
            foreach (char c in s)
            {
                switch (c)
                {
                    case '"': sb.Append("\\\""); break;
                    case '\\': sb.Append("\\\\"); break;
                    case '\n': sb.Append("\\n"); break;
                    case '\r': sb.Append("\\r"); break;
                    case '\t': sb.Append("\\t"); break;
                    case '\b': sb.Append("\\b"); break;
                    case '\f': sb.Append("\\f"); break;
                    default:
                        if (c < ' ') sb.Append("\\u").Append(((int)c).ToString("x4"));
                        else sb.Append(c);
                        break;
                }
            }
            sb.Append('"');
        }

        static void SkipSpace(string s, ref int i)
        {
            while (i < s.Length && char.IsWhiteSpace(s[i])) i++;
        }

        static object Parse(string s, ref int i)
        {
            SkipSpace(s, ref i);
            if (i >= s.Length) throw new SerializationException("Invalid JSON string");
            char c = s[i];
            if (c == '{')
            {
                JsonObject obj = new JsonObject();
                i++;
                SkipSpace(s, ref i);
                if (i < s.Length && s[i] == '}') { i++; return obj; }
                while (true)
                {
                    SkipSpace(s, ref i);
                    if (i >= s.Length || s[i] != '"') throw new SerializationException("Invalid JSON string");
                    string key = ParseString(s, ref i);
                    SkipSpace(s, ref i);
                    Expect(s, ref i, ':');
                    obj[key] = Parse(s, ref i);
                    SkipSpace(s, ref i);
                    if (i < s.Length && s[i] == ',') { i++; continue; }
                    Expect(s, ref i, '}');
                    return obj;
                }
            }
            if (c == '[')
            {
                JsonArray arr = new JsonArray();
                i++;
                SkipSpace(s, ref i);
                if (i < s.Length && s[i] == ']') { i++; return arr; }
                while (true)
                {
                    arr.Add(Parse(s, ref i));
                    SkipSpace(s, ref i);
                    if (i < s.Length && s[i] == ',') { i++; continue; }
                    Expect(s, ref i, ']');
                    return arr;
                }
            }
            if (c == '"') return ParseString(s, ref i);
            if (Word(s, ref i, "true")) return true;
            if (Word(s, ref i, "false")) return false;
            if (Word(s, ref i, "null")) return null;
            int start = i;
            while (i < s.Length && "+-0123456789.eE".IndexOf(s[i]) >= 0) i++;
            string num = s.Substring(start, i - start);
            long l;
            double d;
            if (num.IndexOfAny(new[] { '.', 'e', 'E' }) < 0 && long.TryParse(num, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out l)) return l;
            if (num.Length > 0 && double.TryParse(num, NumberStyles.Float, CultureInfo.InvariantCulture, out d)) return d;
            throw new SerializationException("Invalid JSON string");
        }

        static void Expect(string s, ref int i, char c)
        {
            if (i >= s.Length || s[i] != c) throw new SerializationException("Invalid JSON string");
            i++;
        }

        static bool Word(string s, ref int i, string word)
        {
            if (string.CompareOrdinal(s, i, word, 0, word.Length) != 0) return false;
            i += word.Length;
            return true;
        }

        static string ParseString(string s, ref int i)
        {
            StringBuilder sb = new StringBuilder();
            i++;
            while (i < s.Length && s[i] != '"')
            {
                char c = s[i++];
                if (c != '\\') { sb.Append(c); continue; }
                if (i >= s.Length) break;
                char e = s[i++];
                switch (e)
                {
                    case 'n': sb.Append('\n'); break;
                    case 'r': sb.Append('\r'); break;
                    case 't': sb.Append('\t'); break;
                    case 'b': sb.Append('\b'); break;
                    case 'f': sb.Append('\f'); break;
                    case 'u':
                        if (i + 4 > s.Length) throw new SerializationException("Invalid JSON string");
                        sb.Append((char)int.Parse(s.Substring(i, 4), NumberStyles.HexNumber, CultureInfo.InvariantCulture));
                        i += 4;
                        break;
                    default: sb.Append(e); break;
                }
            }
            Expect(s, ref i, '"');
            return sb.ToString();
        }

        // A parsed value as the given type: plain objects, lists, arrays and dictionaries are built member by member.
        static object ConvertTo(object value, Type type)
        {
            if (value == null) return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;
            if (type.IsInstanceOfType(value)) return value;
            Type under = Nullable.GetUnderlyingType(type);
            if (under != null) return ConvertTo(value, under);
            if (type.IsEnum) return Enum.ToObject(type, Convert.ToInt64(value, CultureInfo.InvariantCulture));
            if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(type)) return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
            JsonArray arr = value as JsonArray;
            if (arr != null)
            {
                Type elem = type.IsArray ? type.GetElementType() : type.IsGenericType ? type.GetGenericArguments()[0] : typeof(object);
                IList list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(elem));
                foreach (object item in arr) list.Add(ConvertTo(item, elem));
                if (!type.IsArray) return type.IsInterface ? list : Activator.CreateInstance(type, list);
                Array a = Array.CreateInstance(elem, list.Count);
                list.CopyTo(a, 0);
                return a;
            }
            JsonObject obj = value as JsonObject;
            // A JSON string aimed at a Guid member ends here with an exception, because Guid is
            // not IConvertible. SimpleJson's default strategy parses such strings into a Guid.
            if (obj == null) throw new SerializationException("Cannot convert " + value.GetType() + " to " + type);
            if (typeof(IDictionary).IsAssignableFrom(type) || type.IsInterface)
            {
                Type[] args = type.IsGenericType ? type.GetGenericArguments() : new[] { typeof(string), typeof(object) };
                IDictionary dict = (IDictionary)Activator.CreateInstance(type.IsInterface ? typeof(Dictionary<,>).MakeGenericType(args) : type);
                foreach (KeyValuePair<string, object> kv in obj) dict[kv.Key] = ConvertTo(kv.Value, args[1]);
                return dict;
            }
            object result = Activator.CreateInstance(type);
            foreach (KeyValuePair<string, object> kv in obj)
            {
                FieldInfo f = type.GetField(kv.Key, BindingFlags.Public | BindingFlags.Instance);
                if (f != null) { f.SetValue(result, ConvertTo(kv.Value, f.FieldType)); continue; }
                PropertyInfo p = type.GetProperty(kv.Key, BindingFlags.Public | BindingFlags.Instance);
                if (p != null && p.CanWrite) p.SetValue(result, ConvertTo(kv.Value, p.PropertyType));
            }
            return result;
        }
    }
}
