/*
 * Static helpers for scene objects: finding children and their components by path, creating or
 * cloning children reset to the parent's origin, and reparenting. They also map between 2D and
 * XZ-plane 3D vectors, list Animation clips and states, and destroy all children. Null inputs
 * mostly return null, an empty array or nothing instead of throwing.
 */
using System.Collections.Generic;
using UnityEngine;

namespace com.engine
{
    public static class Tools
    {
        /// <summary>
        /// 寻找子节点
        /// </summary>
        /// <param name="parent">父节点</param>
        /// <param name="path">带子级的节点路径名 如:Tom/AA  后面必须填节点名 不能只填根节点名 也不能不填</param>
        public static GameObject FindChild(GameObject parent, string path)
        {
            if (parent == null || parent.transform == null)
            {
                return null;
            }
            // Transform.Find takes a '/'-separated path relative to parent and returns null when
            // no child matches.
            Transform child = parent.transform.Find(path);
            return child == null ? null : child.gameObject;
        }

        /// <summary>
        /// 寻找子节点
        /// </summary>
        /// <param name="path">带子级的节点路径名 如:Tom/AA  后面必须填节点名 不能只填根节点名 也不能不填</param>
        public static T FindInChild<T>(this GameObject parent, string path = null) where T : Component
        {
            if (parent == null || parent.transform == null)
            {
                return null;
            }
            if (string.IsNullOrEmpty(path))//如果路径为空 那么就找自己节点
            {
                return parent.GetComponent<T>();
            }
            Transform child = parent.transform.Find(path);
            return child == null ? null : child.gameObject.GetComponent<T>();
        }

        /// <summary>
        /// 添加空子节点
        /// </summary>
        public static GameObject addChild(GameObject parent)
        {
            GameObject go = new GameObject();
            if (parent != null)
            {
                Transform trans = go.transform;
                // After parenting, local position, rotation and scale are reset so the child sits
                // at the parent's origin with the parent's layer; a null parent leaves a root
                // object.
                trans.parent = parent.transform;
                trans.localPosition = Vector3.zero;
                trans.localRotation = Quaternion.identity;
                trans.localScale = Vector3.one;
                go.layer = parent.layer;
            }
            return go;
        }

        /**克隆添加一个子对象,克隆对象为源对象的层级，初始坐标为原点零点结构
            * @parent:父对象
            * @prefab:源对象
            */
        public static GameObject addChild(GameObject parent, GameObject prefab)
        {
            GameObject go = GameObject.Instantiate(prefab);
            if (go != null)
            {
                Transform trans = go.transform;
                // Without a parent, the clone keeps its layer and the reset below puts it at the
                // world origin.
                if (parent != null)
                {
                    trans.parent = parent.transform;
                    // Only the root clone gets the parent's layer; its children keep theirs.
                    go.layer = parent.layer;
                }

                trans.localPosition = Vector3.zero;
                trans.localRotation = Quaternion.identity;
                trans.localScale = Vector3.one;
            }
            return go;
        }

        /// <summary>
        /// 让孩子变成父类的子对象
        /// </summary>
        public static void Relation(GameObject child, Transform parent)
        {
            if (parent == null)
            {
                return;
            }
            // The captured world values are written back as local values after parenting. So a
            // child at world (5,0,0) under an unrotated, unscaled parent at (2,0,0) ends at local
            // (5,0,0), which is world (7,0,0).
            Vector3 pos = Clone(child.transform.position);
            Vector3 rota = Clone(child.transform.eulerAngles);
            Vector3 scale = Clone(child.transform.lossyScale);

            child.transform.parent = parent;//设父节点
            child.transform.localPosition = pos;
            child.transform.localEulerAngles = rota;
            child.transform.localScale = scale;
        }

        ///<summary>
        ///克隆一个Vector3
        /// </summary>
        private static Vector3 Clone(Vector3 v3)
        {
            Vector3 tmp = new Vector3();
            tmp.x = v3.x;
            tmp.y = v3.y;
            tmp.z = v3.z;
            return tmp;
        }

        /// <summary>
        ///  Vector2D 转3D (设y为0)
        /// </summary>
        public static Vector3 To3D(this Vector2 pos2D)
        {
            // Maps x to x and y to z, e.g. (2,5) gives (2,0,5).
            return new Vector3(pos2D.x, 0, pos2D.y);
        }

        /// <summary>
        ///  Vector3D 转2D (丢弃Y)
        /// </summary>
        public static Vector2 To2D(this Vector3 pos3D)
        {
            // Keeps x and z, e.g. (2,7,5) gives (2,5).
            return new Vector2(pos3D.x, pos3D.z);
        }

        /// <summary>
        /// 获取动画剪辑列表
        /// </summary>
        public static AnimationClip[] GetAnimationClips(Animation ani)
        {
            List<AnimationClip> result = new List<AnimationClip>();
            if (ani != null)
            {
                // Enumerating an Animation yields one AnimationState per clip; a null Animation
                // gives an empty array.
                foreach (AnimationState it in ani)
                {
                    result.Add(it.clip);
                }
            }
            return result.ToArray();
        }

        /// <summary>
        /// 获取动画剪辑 状态
        /// </summary>
        public static AnimationState[] GetAnimationStates(Animation ani)
        {
            List<AnimationState> result = new List<AnimationState>();
            if (ani != null)
            {
                foreach (AnimationState it in ani)
                {
                    result.Add(it);
                }
            }
            return result.ToArray();
        }

        //移除所有子节点
        public static void DestroyAllChilds(Transform tr)
        {
            if (tr == null)
            {
                return;
            }
            for (int i = 0; i < tr.childCount; i++)
            {
                // Destroy takes effect at the end of the frame, so childCount and the indices stay
                // fixed during the loop, and the children still exist until then.
                GameObject.Destroy(tr.GetChild(i).gameObject);
            }
        }
    }
}
