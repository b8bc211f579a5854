#pragma warning disable 1591

namespace SimpleJson
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Reflection;

    public class ReflectionUtils
    {
        public static Attribute GetAttribute(MemberInfo info, Type type)
        {
            // Returns null for a null argument or an absent attribute instead of calling
            // GetCustomAttribute.
            if (info == null || type == null || !Attribute.IsDefined(info, type))
                return null;
            return Attribute.GetCustomAttribute(info, type);
        }

        public static Attribute GetAttribute(Type objectType, Type attributeType)
        {

            if (objectType == null || attributeType == null || !Attribute.IsDefined(objectType, attributeType))
                return null;
            return Attribute.GetCustomAttribute(objectType, attributeType);
        }

        public static bool IsNullableType(Type type)
        {
            return
                type.IsGenericType &&
                type.GetGenericTypeDefinition() == typeof(Nullable<>);
        }

        public static bool IsTypeDictionary(Type type)
        {
            // Any type implementing non-generic IDictionary passes, which includes Dictionary<,>.
            // Otherwise only the interface IDictionary<,> itself matches, not a class that
            // implements just that interface.
            if (typeof(IDictionary).IsAssignableFrom(type))
                return true;

            if (!type.IsGenericType)
                return false;

            Type genericDefinition = type.GetGenericTypeDefinition();
            return genericDefinition == typeof(IDictionary<,>);
        }

        public static bool IsTypeGenericeCollectionInterface(Type type)
        {
            if (!type.IsGenericType)
                return false;

            Type genericDefinition = type.GetGenericTypeDefinition();

            // Only the open interface definitions match, so List<int> gives false while IList<int>
            // or IEnumerable<string> gives true.
            return (genericDefinition == typeof(IList<>) || genericDefinition == typeof(ICollection<>) || genericDefinition == typeof(IEnumerable<>));
        }

        public static object ToNullableType(object obj, Type nullableType)
        {
            // Converts to the underlying type, e.g. a boxed long 5 with int? becomes a boxed int
            // 5; null stays null.
            return obj == null ? null : Convert.ChangeType(obj, Nullable.GetUnderlyingType(nullableType), CultureInfo.InvariantCulture);
        }
    }

    public class SafeDictionary<TKey, TValue>
    {
        private readonly Dictionary<TKey, TValue> _dictionary;
        private readonly object _padlock;

        public SafeDictionary()
        {
            _padlock = new object();
            _dictionary = new Dictionary<TKey, TValue>();
        }

        public void Add(TKey key, TValue value)
        {
            lock (_padlock)
            {
                // A duplicate key is skipped, so the first value stored wins.
                if (_dictionary.ContainsKey(key) == false)
                    _dictionary.Add(key, value);
            }
        }

        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
        {
            return _dictionary.GetEnumerator();
        }

        public bool TryGetValue(TKey key, out TValue value)
        {
            return _dictionary.TryGetValue(key, out value);
        }

        public TValue this[TKey key]
        {
            // Throws KeyNotFoundException for an absent key; TryGetValue handles keys that may be
            // missing.
            get { return _dictionary[key]; }
        }
    }
}
