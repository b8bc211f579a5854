/*
 * Maps each LoaderType to the loader class registered with InjectType, and GetLoader creates a new
 * instance by reflection through the class's parameterless constructor.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

namespace com.engine.massload
{
	class LoaderFactroy
	{
		static Dictionary<LoaderType, Type> loaderDic = new Dictionary<LoaderType, Type>();

		public static void InjectType(LoaderType type,Type cls) 
		{
			loaderDic[type] = cls;
		}
		
		public static BaseLoader GetLoader(LoaderType type){
			BaseLoader loader = null;
			// The indexer throws KeyNotFoundException for a type never injected, so
			// MassLoader.init must run before the first load; a class not derived from BaseLoader
			// makes the cast return null.
			Type cls = loaderDic [type];
			loader = cls.InvokeMember (null, System.Reflection.BindingFlags.CreateInstance, null, null, new object[0]) as BaseLoader;
			return loader;
		}
	}
}
