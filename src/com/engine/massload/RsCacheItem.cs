/*
 * Plain holder for a cache record's key, data, type, count and timing fields; Dispose does
 * nothing.
 */
using UnityEngine;
using System.Timers;

namespace com.engine.massload
{
	public class RsCacheItem
	{
		public string key;
		public object data;
		public LoaderType loadType;
		public int count;
		public bool isDispose = false;
		public float callTime = 0;
		public int clearTime;

		public void Dispose ()
		{
		}
	}

}
