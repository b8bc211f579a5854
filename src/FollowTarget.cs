/*
 * Each frame, places this object at the target's world position plus offset while the target is
 * active in the hierarchy; otherwise it moves the object to its parent's local origin.
 */
using UnityEngine;

public class FollowTarget : MonoBehaviour
{
    [SerializeField]
    Transform _target;
    public Vector3 offset = Vector3.zero;

    public Transform Target
    {
        get
        {
            return _target;
        }
        set
        {
            _target = value;
            // Applies the new target at once instead of on the next frame.
            Update();
        }
    }

    private void Update()
    {
        if (transform && _target)
        {
            if (_target.gameObject.activeInHierarchy)
                transform.position = _target.position + offset;
            else
                transform.localPosition = Vector3.zero;
        }
    }
}
