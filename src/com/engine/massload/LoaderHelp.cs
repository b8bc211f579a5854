/*
 * LoadAB builds an asset-bundle LoaderItem with no failure callback and caching on by default,
 * queues it on MassLoader and returns it so the caller can watch its state and progress.
 */
using UnityEngine;

namespace com.engine.massload
{
	public class LoaderHelp{
		public static LoaderItem LoadAB(string file, LoadCompleteDelegate complete = null,bool cache = true,bool unloadAB = true, object data = null,bool storeLocal = false,int level = LoadLevel.LEVEL_200)
		{
			LoaderType type = LoaderType.AssetBundle;
			LoaderItem item = LoaderItem.build(type,file,complete,null,cache,unloadAB,data,storeLocal,level);
			MassLoader.Instance.Add(item);
			return item;
		}
	}
}
