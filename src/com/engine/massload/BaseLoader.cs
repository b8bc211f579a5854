/*
 * MassLoader runs this loader as a coroutine. load fetches item.path + item.GetFile() with WWW,
 * tracks the item's DownLoadState, optionally writes the bytes to persistent storage, and passes
 * the bundle to LoaderComplete, which subclasses override to report completion. Update, called
 * each frame by MassLoader, turns the state into progress and fires item.OnProcessDelegate only
 * when the value changes.
 */
using UnityEngine;
using System.Collections;
using System.IO;

namespace com.engine.massload
{
	public class BaseLoader {
		protected WWW wwwLoader; 
		public LoaderItem item;
		/// <summary>
		/// Set by MassLoader before load starts; Dispose clears both.
		/// </summary>
		public System.Action<BaseLoader> OnFailure;
		public System.Action<BaseLoader> OnComplete;
		
		public virtual IEnumerator load () 
		{
			item.state = DownLoadState.Init;
			wwwLoader = new WWW (item.path + item.GetFile ());
			item.state = DownLoadState.Loading;
			yield return wwwLoader;         
			if (wwwLoader.error != null) {                
				Debug.LogError ("download error..." + wwwLoader.url);
				Debug.LogError ("download error..." + wwwLoader.error);
				item.state = DownLoadState.LoadFailure;
				this.OnFailure (this);
				wwwLoader.Dispose ();
				yield break;
			} 
			item.state = DownLoadState.Loaded;
			// CacheFile reads wwwLoader.bytes, so it has to run before the WWW is disposed below.
			this.CacheFile ();
			LoaderComplete (wwwLoader.assetBundle);
			wwwLoader.Dispose ();
			wwwLoader = null;
		}
		public virtual void LoaderComplete (AssetBundle ab) 
		{
			
		}
		
		public virtual void Dispose () 
		{
			OnComplete = null;
			OnFailure = null;
			if (wwwLoader != null)
				wwwLoader.Dispose ();
		}

		public void Update()
		{
			if(item != null)
			{
				float temp = getProgress();
				if(item.progress != temp)
				{
					item.progress = temp;
					if(item.OnProcessDelegate != null)
					{
						item.OnProcessDelegate(item);
					}
				}									
			}
		}

		/// <summary>
		/// Maps state to 0..1: Loaded and Stored give 1, Loading gives the request's progress, and
		/// every other state, Init included, gives 0.
		/// </summary>
		protected virtual float getProgress()
		{
			float progress = 0.0f;
			if(item.state == DownLoadState.Loaded || item.state == DownLoadState.Stored) {
				progress = 1.0f;
			} else if(item.state == DownLoadState.Nothing || item.state == DownLoadState.LoadFailure || item.state == DownLoadState.StoreFailure) {
				progress = 0f;
			} else if(item.state == DownLoadState.Loading) {
				progress = wwwLoader.progress;
			}	
			return progress;
		}

		protected virtual void  CacheFile () 
		{
			if (item.storeLocal) {
				if (CreateAssetBundleFile (item.GetFile (), wwwLoader.bytes)) {
					item.state = DownLoadState.Stored;
				} else {
					item.state = DownLoadState.StoreFailure;
				}
			}
		}
		
		private bool CreateFile(string path,string fileName,byte[] bytes)
		{
			Stream sw = null;
			string file = path + fileName;
			// The directory is everything before the last "/", e.g. persistentDataPath +
			// "/ui/a.ab" first creates the folder ending in "/ui".
			string dir = file.Substring (0, file.LastIndexOf ("/"));
			bool result = false;
			try {
				//创建缺少的文件目录
				DirectoryInfo df = new DirectoryInfo (dir);
				if (!df.Exists) {
					Debug.LogError("创建文件夹:" + dir);
					df.Create ();
				}
				
				//创建文件并写入数据
				Debug.LogError("创建文件:" + file);
				FileInfo f = new FileInfo (file);		
				sw = new FileStream (f.FullName, FileMode.Create, FileAccess.Write);
				sw.Write (bytes, 0, bytes.Length);
				
				//设置写入成功标识
				result = true;
			} catch(IOException e) {
				Debug.LogError(e.Message);
			} finally {
				if (sw != null) {
					sw.Close ();
					sw.Dispose ();
				}
			}
			return result;
		}
		
		protected bool CreateAssetBundleFile (string fileName, byte[] bytes) 
		{			
			return CreateFile (Application.persistentDataPath + "/", fileName, bytes);
		}
	}
}
