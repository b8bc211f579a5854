/*
 * Opens an asset bundle from a local file, synchronously or asynchronously depending on
 * item.loadSync. It then loads the bundle's first asset into item.asset, again sync or async
 * depending on item.loadAssetSync, before calling OnComplete. An exception while opening the file,
 * or a null bundle, sets LoadFailure and calls OnFailure instead. Asynchronous asset loads run as
 * coroutines on the MassLoader instance.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace com.engine.massload
{
	public class AssetBundleLoader : BaseLoader {
		private AssetBundleCreateRequest abcr;

		public override IEnumerator load ()
		{
			AssetBundle ab = null;
			item.state = DownLoadState.Init;
			try{
				item.state = DownLoadState.Loading;
				if (item.loadSync) {
					ab = AssetBundle.LoadFromFile(item.path + item.GetFile());
				} else {
					abcr = AssetBundle.LoadFromFileAsync(item.path + item.GetFile());
				}
			}catch(System.Exception e){
				Debug.LogError("download error..." + e.Message);
				item.state = DownLoadState.LoadFailure;
				this.OnFailure(this);
				yield break;
			}
            if (!item.loadSync)
            {
                yield return abcr;
                ab = abcr.assetBundle;
            }
			item.state = DownLoadState.Loaded;
			this.CacheFile();

            LoaderComplete(ab);
            abcr = null;
		}
		
		protected override float getProgress ()
		{
			if (item.state == DownLoadState.Loading && abcr != null) {
				return abcr.progress;
			} else {
				return base.getProgress ();
			}
		}


		/// <summary>
		/// Left empty, so this loader never writes the bundle to persistent storage and never sets
		/// Stored or StoreFailure.
		/// </summary>
		protected override void CacheFile ()
		{
		
		}

		public override void Dispose ()
		{
			abcr = null;
			base.Dispose ();
		}
		
		public override void LoaderComplete (AssetBundle assetBundle) 
		{
			if (assetBundle != null) {
				string[] lstAssetNames = assetBundle.GetAllAssetNames();				
				// A bundle with no asset names becomes the asset itself; otherwise only the first
				// name from GetAllAssetNames is loaded.
				if(lstAssetNames.Length <= 0){
					item.asset = assetBundle;
					loadAssetsComplete(assetBundle);	
				}else{
					if(item.loadAssetSync){
						loadAssetsSync(assetBundle,lstAssetNames[0]);
					}else{
						MassLoader.Instance.StartCoroutine(loadAssetsAsync(assetBundle,lstAssetNames[0]));
					}
				}
			} else {
				Debug.LogError("加载" + item.GetFile() + "异常");
				item.state = DownLoadState.LoadFailure;
				this.OnFailure(this);
			}
		}


		private IEnumerator loadAssetsAsync(AssetBundle ab,string name)
		{
			AssetBundleRequest abr = ab.LoadAssetAsync(name);
			yield return abr;
			item.asset = abr.asset;	
			loadAssetsComplete(ab);	
		}
		
		private void loadAssetsSync(AssetBundle assetBundle,string name)
		{
			Object obj = assetBundle.LoadAsset(name);
			item.asset = obj;
			loadAssetsComplete(assetBundle);
		}
		
		private void loadAssetsComplete(AssetBundle assetBundle)
		{
			if(item.unloadAB)
			{
				// Unload(false) frees the bundle but keeps assets already loaded from it, so
				// item.asset stays usable.
				assetBundle.Unload(false);		
			}
			OnComplete(this);
		}
	}
}
