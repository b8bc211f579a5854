/*
 * Reference count for one cached LoaderItem in ResourcePool: creation counts as the first user,
 * each Pop adds one, and RemoveReference drops one and unloads item.asset at zero.
 */
using UnityEngine;

namespace com.engine.massload
{
    class CacheObj
    {
        public LoaderItem item;
        public int referenceCount;

        public CacheObj(LoaderItem _item)
        {
            item = _item;
            referenceCount = 1;
        }

        public LoaderItem Pop()
        {
            referenceCount++;
            return item;
        }

        /// <summary>
        /// Returns true only on the call that brings the count to zero, which tells ResourcePool to
        /// drop the entry; at zero or below it only logs and returns false.
        /// </summary>
        public bool RemoveReference()
        {
            if (referenceCount <= 0)
            {
                LogUtils.Log("引用计数已经为 " + referenceCount + "!!!~", LogUtilsTag.Load);
                return false;
            }

            referenceCount--;

            if (referenceCount == 0)
            {
				Resources.UnloadAsset(item.asset);
                return true;
            }

            return false;
        }
    }
}
