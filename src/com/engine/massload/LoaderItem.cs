/*
 * Holds one load request and its result: where to read from, how to load, the callbacks, and the
 * asset, state and progress that loaders and MassLoader write back into it. While IsLowerFile is
 * true, build lowercases the file name, and ResourcePool.RemoveCache lowercases its key to match.
 */
using UnityEngine;

namespace com.engine.massload
{
	public class LoaderItem
	{
		public static bool IsLowerFile = true;
		public string path;
		public string file;
		public string assetName;
		public LoaderType loadType;
		public bool unloadAB;
		public bool loadSync;
		public bool loadAssetSync;
		public string lab;
		public int level;
		public bool cache;
		public bool storeLocal;
		public DownLoadState state;		
		public LoadCompleteDelegate OnLoadedComplete;
		public LoadFailureDelegate OnFailureComplete;
		public LoadProcessDelegate OnProcessDelegate;
		public object data;
		public Object asset;
		public string text;
		public byte[] bytes;
		public float progress;
		
		/// <summary>
		/// Appends ".ab", e.g. "ui/login" gives "ui/login.ab"; MassLoader uses this form for
		/// grouping requests and for the load path, while ResourcePool keys use file without it.
		/// </summary>
		public string GetFile()
		{
			return file + ".ab" ;
		}

		public void ClearCallBack()
		{
			OnLoadedComplete = null;
			OnFailureComplete = null;
			OnProcessDelegate = null;
		}

		public static LoaderItem build(LoaderType loadType,string file,LoadCompleteDelegate complete = null,
		                               LoadFailureDelegate failure = null,
		                               bool cache = false,
		                               bool unloadAB = true, object data = null,
		                               bool storeLocal = false,int level = LoadLevel.LEVEL_200)
		{
			LoaderItem item = new LoaderItem ();
			item.loadType = loadType;
			if (IsLowerFile) {
				item.file = file.ToLower ();
			} else {
				item.file = file;
			}
			item.OnLoadedComplete = complete;
			item.OnFailureComplete = failure;
			item.cache = cache;
			item.unloadAB = unloadAB;
			item.storeLocal = storeLocal;
			item.level = level;
			item.data = data;
			return item;
		}
	}
}
