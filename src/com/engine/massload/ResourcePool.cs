/*
 * Shared cache of loaded LoaderItems keyed by item.file, each wrapped in a CacheObj reference
 * count. Every GetCache hit counts as a new user, and RemoveCache releases one, removing the entry
 * when the count reaches zero.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace com.engine.massload
{
	public class ResourcePool
	{
		public static ResourcePool Instance = new ResourcePool();
		
		Dictionary<String, CacheObj> pool = new Dictionary<String, CacheObj>();

		public void AddCache(string key, LoaderItem item) 
		{
			// A second AddCache for the same key only logs; the existing entry and its count stay.
			if(!pool.ContainsKey(key)) 
			{
				CacheObj obj = new CacheObj(item);
				pool[key] = obj;
			}
            else LogUtils.Log("资源池已存在" + key + "!!!~", LogUtilsTag.Load);
		}
		
		public LoaderItem GetCache(string key)
		{
			LoaderItem cache = null;
			if(pool.ContainsKey(key))
			{
				cache = pool[key].Pop();
			}
			return cache;
		}
		
		public void RemoveCache(string key)
		{
			if (LoaderItem.IsLowerFile) {
				key = key.ToLower();
			}
            if(pool.ContainsKey(key) && pool[key].RemoveReference()) 
			{
				pool.Remove(key);
			}
		}

		public void Clear()
		{
			List<string> removeList = new List<string>();
			foreach(KeyValuePair<String, CacheObj> pair in pool) {
                // Keys are usually lowercased by LoaderItem.build, so the prefix test ignores
                // case; entries under it survive Clear, and the others are dropped without
                // unloading their assets.
                if (pair.Key.StartsWith("UI/Texture/Dynamic/", StringComparison.OrdinalIgnoreCase))
                {
				} else {
					removeList.Add(pair.Key);
				}
			}
			for(int i = 0;i < removeList.Count;i++) {
				pool.Remove(removeList[i]);
			}
		}
    }
}
