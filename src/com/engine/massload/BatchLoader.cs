/*
 * Groups LoaderItems so that one OnComplete fires after every item has either loaded or failed,
 * both counted in loadedCount. In queue mode each item's callback starts the next item, so
 * MassLoader gets one at a time. Otherwise all items are added at once and each callback only
 * checks the count.
 */
using UnityEngine;
using System.Collections.Generic;

namespace com.engine.massload{
	public class BatchLoader{
		public System.Action OnComplete;
		public int itemIndex;
		int loadedCount;
		private List<LoaderItem> itemList = new List<LoaderItem>();
		bool isQueueLoad = true;
		public BatchLoader(bool isQueue = true)
		{
			isQueueLoad = isQueue;
		}
		public void Add(string file,LoadCompleteDelegate callback = null,bool cache = false,bool unloadAB = true,object data = null)
		{
			LoaderItem item = LoaderItem.build (LoaderType.AssetBundle, file, (LoaderItem _item) => {
				if(callback != null) callback(_item);
				loadedCount++;
				if(isQueueLoad){
					LoaderNext();
				} else {
					Complete();
				}
			}, OnFailureComplete,cache,unloadAB,data);
			itemList.Add (item);
		}

		bool IsLoadComplete = false;

		//加载
		public void start()
		{
			IsLoadComplete = false;
			LoaderNext ();
		}

		/// <summary>
		/// Only decides how loading starts; the per-item callbacks still follow the isQueue value
		/// given to the constructor.
		/// </summary>
		public void start(bool isQueueLoad)
		{
			if (isQueueLoad) {
				this.start ();
			} else {
				IsLoadComplete = false;
				foreach(LoaderItem item in itemList){
					MassLoader.Instance.Add(item);
				}
			}
		}


		//加载下一个
		void LoaderNext()
		{
			if (itemIndex < itemList.Count) {
				LoaderItem item = itemList [itemIndex++];
				MassLoader.Instance.Add (item);
			} else {
				Complete();
			}
		}

		/// <summary>
		/// Fires only when loadedCount equals the item count, so with an empty list start() calls
		/// OnComplete at once, while start(false) never does.
		/// </summary>
		void Complete()
		{
			if (loadedCount != itemList.Count)
				return;
			IsLoadComplete = true;
			if (OnComplete != null) {
				OnComplete ();
			}
		}

		void OnFailureComplete(LoaderItem item)
		{
			loadedCount++;
			Debug.LogError ("BatchLoader Failure：" + item.GetFile ());
			if (isQueueLoad) {
				LoaderNext ();
			} else {
				Complete();
			}
		}
	}
}
