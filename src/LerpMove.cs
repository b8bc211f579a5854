using UnityEngine;

public class LerpMove : MonoBehaviour
{
    public Transform targetRota;
    public Transform target;
    public Transform startPosition;
    public float moveSpeed = 1;//运动的速度

    /// <summary>
    /// Start (it was lowercase start, which the engine never sends) records the object's own
    /// transform as startPosition before the first Update.
    /// </summary>
    void Start()
    {
        startPosition = transform;//开始时 飞机位置
    }

    void Update()
    {
        if (target != null)
        {
            // Lerps from startPosition each frame with a small factor, so the result stays near
            // the start rather than reaching the target; targetRota must be set.
            transform.position = Vector3.Lerp(startPosition.position, target.position, moveSpeed * Time.deltaTime);
            transform.rotation = Quaternion.Slerp(transform.rotation, targetRota.rotation, moveSpeed * Time.deltaTime);//插值
        }
    }
}
