using UnityEngine;

/// <summary>
/// Points a UI element at a world target: each frame it works out whether the target (moved by
/// offset) is in the game camera's view. A target destroyed while destroyWithTarget is set takes
/// this object with it.
/// </summary>
public class UIPointTarget : MonoBehaviour
{
    public Transform target;
    public Camera gameCamera;
    public Camera uiCamera;
    public bool disableIfInvisible = true;
    public bool destroyWithTarget = true;
    public Vector3 offset;

    private bool mVisible;

    public bool isVisible
    {
        get { return mVisible; }
    }

    void LateUpdate()
    {
        if (target == null)
        {
            if (destroyWithTarget) Destroy(gameObject);
            return;
        }
        if (gameCamera == null) return;
        Vector3 pos = gameCamera.WorldToViewportPoint(target.position + offset);
        mVisible = pos.z > 0f && pos.x > 0f && pos.x < 1f && pos.y > 0f && pos.y < 1f;
    }
}
