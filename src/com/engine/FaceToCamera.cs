/*
 * In each LateUpdate, after Update movement, turns the object either to face target or to copy
 * target's rotation, zeroing the component on lockAxis. It also runs in edit mode. When no target
 * is set, Start falls back to the main camera of Engine.instance.
 */
using UnityEngine;

namespace  com.engine
{
    [ExecuteInEditMode]
    class FaceToCamera : MonoBehaviour
    {
        public Transform target;
        public Space space = Space.World;
        public bool lookAt = true;
        public LockAxis lockAxis = LockAxis.Y;
        /** 坐标轴 */
        public enum LockAxis
        {
            /** 无 */
            NONE = 0,
            /** X轴 */
            X,
            /** Y轴 */
            Y,
            /** Z轴 */
            Z
        }
        void Start()
        {
            if (target == null
                && Engine.instance != null)
            {
                target = Engine.instance.mainCamera.transform;
            }
        }

        void LateUpdate()
        {
            if (target == null)
            {
                return;
            }
            if (lookAt)//这里还存在问题 比如: 当本身旋转过后 那么坐标系就会出问题 但是一般用不到
            {
                if (space == Space.World)
                {
                    Vector3 v3 = target.position;
                    // Moving the look point onto the object's own coordinate on the locked axis
                    // keeps it from turning about the other axes. With Y locked, self at the
                    // origin and target at (3,5,0), it looks at (3,0,0) and stays level.
                    if (lockAxis == LockAxis.X)
                        v3.x = transform.position.x;
                    else if (lockAxis == LockAxis.Y)
                        v3.y = transform.position.y;
                    else if (lockAxis == LockAxis.Z)
                        v3.z = transform.position.z;
                    transform.LookAt(v3);
                }
                else//如果本身旋转过后 ... 可以参考这里看怎么解决 http://answers.unity3d.com/questions/265147/how-to-bypass-the-playera-parent-transformation-wh.html
                {
                    //如果看向相机 (以自己为原点 锁x轴) 简单来说 就是 自己相对于相机 绕自身的x轴旋转(看向相机)
                    //0 表示 不对 x 轴旋转 
                    Vector3 v3 = transform.InverseTransformPoint(target.position);// 得到相机在自己空间的坐标
                    // The same lock is done in the object's local space, so the locked axis
                    // follows the object's own rotation; NONE leaves the point unchanged.
                    if (lockAxis == LockAxis.X)
                        v3.x = 0;
                    else if (lockAxis == LockAxis.Y)
                        v3.y = 0;
                    else if (lockAxis == LockAxis.Z)
                        v3.z = 0;
                    v3 = transform.TransformPoint(v3);// 得到相机在世界空间的坐标
                    // Passing the current up keeps the turn from rolling the object toward world
                    // up.
                    transform.LookAt(v3, transform.up); // 保证相机方向朝向自己向上
                }
            }
            else//和相机朝向一致:
            {
                Vector3 v3 = target.rotation.eulerAngles;
                // Copies the target's Euler angles with the locked one set to 0, e.g. a target at
                // (30,45,0) with Y locked gives (30,0,0).
                if (lockAxis == LockAxis.X)
                    v3.x = 0;
                else if (lockAxis == LockAxis.Y)
                    v3.y = 0;
                else if (lockAxis == LockAxis.Z)
                    v3.z = 0;
                transform.eulerAngles = v3;
            }
        }
    }
}
