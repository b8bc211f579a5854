/*
 * Keeps player settings in PlayerPrefs behind an in-memory string cache. Every setter writes both,
 * and every getter answers from the cache first, reads PlayerPrefs only on a miss and then caches
 * what it read. Values of every type are cached as strings and parsed back by the typed getters,
 * bools as "1" or "0". Each call first passes the key through checkUseUserId, so the cache and
 * PlayerPrefs are keyed by the same, possibly prefixed, string.
 */
using UnityEngine;
using System.Collections.Generic;

namespace com.engine
{
    public class LocalVarManager
    {
        private static string userId;
        public static bool useUserIdKey = true;
        /// <summary>
        /// One string per effective key, shared by all typed getters and setters, so an int written
        /// by SetInt can be read back with GetBool.
        /// </summary>
        public static Dictionary<string, string> cache = new Dictionary<string,string>();

        public static void SetInt(string key, int value)
        {
            checkUseUserId (ref key);
            if (cache.ContainsKey(key))
            {
                cache[key] = value.ToString();
            }
            else
            {
                cache.Add(key, value.ToString());
            }
            PlayerPrefs.SetInt(key, value);
        }

        public static int GetInt(string key,int defaultValue = 0)
        {
            checkUseUserId (ref key);
            if (cache.ContainsKey(key))
            {
                return int.Parse(cache[key]);
            }
            // On a miss the fallback is cached as if it were stored, so a later call for the same
            // absent key returns this first default even when it passes another.
            int value = PlayerPrefs.GetInt(key, defaultValue);
            cache.Add(key, value.ToString());
            return value;
        }

        public static void SetBool(string key, bool value)
        {
            checkUseUserId (ref key);
            if (cache.ContainsKey(key))
            {
                cache[key] =  value?"1":"0";
            }
            else
            {
                cache.Add(key, value ? "1" : "0");
            }
            PlayerPrefs.SetInt(key, value ? 1 : 0);
        }

        public static bool GetBool(string key)
        {
            checkUseUserId (ref key);
            if (cache.ContainsKey(key))
            {
                // Any non-zero value reads as true, e.g. 5 written by SetInt gives true.
                return int.Parse(cache[key]) == 0 ? false : true;
            }
            int value = PlayerPrefs.GetInt(key, 0);
            cache.Add(key, value.ToString());
            return value == 0 ? false : true;
        }

        public static void SetString(string key,string value)
        {
            checkUseUserId (ref key);
            if (cache.ContainsKey(key))
            {
                cache[key] = value ;
            }
            else
            {
                cache.Add(key, value);
            }
            PlayerPrefs.SetString(key, value);
        }

        public static string GetString(string key, string defaultValue)
        {
            checkUseUserId (ref key);
            if (cache.ContainsKey(key))
            {
                return cache[key];
            }
            string value = PlayerPrefs.GetString(key, defaultValue);
            cache.Add(key, value);
            return value ;
        }

        public static void SetFloat(string key, float value)
        {
            checkUseUserId (ref key);
            if (cache.ContainsKey(key))
            {
                cache[key] = value.ToString();
            }
            else
            {
                cache.Add(key, value.ToString());
            }
            PlayerPrefs.SetFloat(key, value);
        }

        public static float GetFloat(string key, float defaultValue = 0f)
        {
            checkUseUserId (ref key);
            if (cache.ContainsKey(key))
            {
                // The cached text comes from float.ToString and is parsed back by float.Parse,
                // both under the current culture.
                return float.Parse(cache[key]);
            }
            float value = PlayerPrefs.GetFloat(key, defaultValue);
            cache.Add(key, value.ToString());
            return value ;
        }
	

		/// <summary>
		/// Prepends userId only when it is non-empty and useUserIdKey is true, e.g. "abc" and
		/// "sound" give "abcsound".
		/// </summary>
		private static void checkUseUserId(ref string key)
		{
			if(!string.IsNullOrEmpty (userId) && useUserIdKey) {
				key = userId + key;
			}
		}

		/// <summary>
		/// PlayerPrefs and the cache are both emptied, so the getters no longer return the deleted
		/// values.
		/// </summary>
		public static void ClearData()
		{
			PlayerPrefs.DeleteAll ();
			cache.Clear ();
		}
    }
}
