/*
 * Central queue for LoaderItems, hosted as a MonoBehaviour so that loaders can run as coroutines.
 * Add answers from ResourcePool when the file is cached; otherwise it groups requests by GetFile
 * so each file loads once. Start moves waiting items into at most MaxLoadingNum running loaders.
 * The completion and failure handlers pass the one loaded item to every grouped request and then
 * call Start to fill the freed slot. init must be called first to register the asset-bundle
 * loader.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;

namespace com.engine.massload
{
	public class MassLoader : MonoBehaviour {
		static MassLoader _instance;
		bool isInit = false;
		private int MaxLoadingNum = 5;
		private List<LoaderItem> waitList = new List<LoaderItem>();
		private List<BaseLoader> loadingList = new List<BaseLoader>();
		private Dictionary<string,List<LoaderItem>> itemDic = new Dictionary<string, List<LoaderItem>>();

		/// <summary>
		/// Read when the type is initialised, so Engine.instance must exist by then; if the object
		/// is later destroyed, Unity's null check makes Instance create a persistent "MassLoader"
		/// object.
		/// </summary>
		static GameObject Target = Engine.instance.gameObject;
		public static MassLoader Instance{
			get{
				if(_instance == null){
					if(Target == null){
						Target = new GameObject("MassLoader");
						DontDestroyOnLoad(Target);
					}
					_instance = Target.AddComponent<MassLoader>();

				}
				return _instance;
			}
		}

		public void init()
		{
			if (isInit) {
				return ;
			}
			isInit = true;
			LoaderFactroy.InjectType (LoaderType.AssetBundle, typeof(AssetBundleLoader));
		}
		
		public void Add(LoaderItem item)
		{
			LoadCompleteDelegate complete = item.OnLoadedComplete;
			LoaderItem hasItem = null;
			// A cache hit calls the callback synchronously with the cached item, and GetCache has
			// already counted it as another reference.
			hasItem = ResourcePool.Instance.GetCache(item.file);
			if(hasItem != null)
			{
				if(complete != null)
				{
					complete(hasItem);
				}
				return;
			}
			

			List<LoaderItem> itemList = null;
			// A later request for a file that is already waiting or loading only joins its list
			// and is answered when that load ends.
			if (!itemDic.ContainsKey (item.GetFile ())) {
				itemList = new List<LoaderItem> ();
				itemList.Add (item);
				itemDic.Add (item.GetFile (), itemList);
				waitList.Add (item);
				Start ();
			} else {
				itemList = itemDic [item.GetFile ()];
				itemList.Add (item);
			}
		}

		public void Start()
		{
			if (waitList.Count == 0) {
				return;
			}
				
			if (loadingList.Count >= MaxLoadingNum) {
				return;
			}
			LoadNextItem ();
		}

		private void LoadNextItem()
		{
			LoaderItem item = waitList [0];
			waitList.RemoveAt (0);

			
			BaseLoader loader = LoaderFactroy.GetLoader (item.loadType);
			loader.item = item;
			if (string.IsNullOrEmpty (item.path)) {
				item.path = getAssetBundleLoaderPath(item.GetFile ());
			}

			loader.OnComplete = CompleteHandler;
			loader.OnFailure = FailureHandler;
			loadingList.Add (loader);
			StartCoroutine (loader.load ());

			// Recursing through Start fills every free slot, e.g. seven waiting items and none
			// loading start five loaders and leave two waiting.
			Start ();
		}

		private void CompleteHandler(BaseLoader loader)
		{
			loadingList.Remove (loader);
			if (loader.item.cache) {			
				ResourcePool.Instance.AddCache (loader.item.file, loader.item);
			}
			
			// Callbacks receive loader.item, the item that was actually loaded, not each caller's
			// own item.
			List<LoaderItem> itemList = itemDic [loader.item.GetFile ()];
			itemDic.Remove (loader.item.GetFile ());
			foreach(LoaderItem item in itemList)
			{
				// Each further request is one more user of the cached item, as a cache hit is.
				if (loader.item.cache && item != loader.item) ResourcePool.Instance.GetCache (loader.item.file);
				if(item.OnLoadedComplete != null)
				{
					item.OnLoadedComplete(loader.item);
					item.ClearCallBack ();
				}
			}
			Start ();
		}

		private void FailureHandler(BaseLoader loader)
		{
			loadingList.Remove (loader);
			
			List<LoaderItem> itemList = itemDic [loader.item.GetFile ()];
			itemDic.Remove (loader.item.GetFile ());
			foreach(LoaderItem item in itemList)
			{
				if(item.OnFailureComplete != null)
				{
					item.OnFailureComplete(loader.item);
					item.ClearCallBack ();
				}
			}

			Start ();
		}

		/// <summary>
		/// filename must be in GetFile form, lowercased and ending in ".ab". Lists are walked from
		/// the end so RemoveAt skips nothing; disposed loaders lose their callbacks, and Start is
		/// not called here.
		/// </summary>
		public void RemoveItem(string filename)
		{
			int i = waitList.Count;
			while (--i > -1) {
				LoaderItem item = waitList [i];
				if (filename.Equals (item.GetFile ())) {
					waitList.RemoveAt (i);
				}
			}
			if (itemDic.ContainsKey (filename))
				itemDic.Remove (filename);
			i = loadingList.Count;
			while (--i > -1) {
				BaseLoader loader = loadingList [i];
				if (filename.Equals (loader.item.GetFile ())) {
					loader.Dispose ();
					loadingList.RemoveAt (i);
				}
			}
		}
		
		//写成内部循环提高性能，减少循环调用开销。
		void Update()
		{
			int count = loadingList.Count;
			for (int i = 0; i < count; ++i) {
				loadingList[i].Update();
			}
		}

		/// <summary>
		/// A copy under GameConsts.PersistentDataPath takes precedence over the one under
		/// StreamingAssetsPath.
		/// </summary>
		public string getAssetBundleLoaderPath(string fileName)
		{
            if (File.Exists(GameConsts.PersistentDataPath + fileName))
            {
                return GameConsts.PersistentDataPath;
            }
            else {
                return GameConsts.StreamingAssetsPath;
            }
		}
	}
}
