// NGUI replacement (HUDText's UIFollowTarget): keeps a UI object over a 3D target and shows or hides it as the target enters or leaves the game camera's view.
using UnityEngine;

public class UIFollowTarget : MonoBehaviour
{
    public delegate void OnVisibilityChange(bool isVisible);

    public OnVisibilityChange onChange;
    public Transform target;
    public Camera gameCamera;
    public Camera uiCamera;
    public bool disableIfInvisible = true;
    public bool destroyWithTarget = true;
    public Vector3 offset;

    int mVisible = -1;
    bool mHadTarget;

    public bool isVisible { get { return mVisible == 1; } }

    void Update()
    {
        if (target == null)
        {
            // Only a target that was set and then lost destroys the object here; HUDText's
            // UIFollowTarget destroys it whenever the target is missing, whether or not one was
            // ever set.
            if (mHadTarget && destroyWithTarget) Destroy(gameObject);
            return;
        }
        mHadTarget = true;
        if (gameCamera == null) gameCamera = NGUITools.FindCameraForLayer(target.gameObject.layer);
        if (uiCamera == null) uiCamera = NGUITools.FindCameraForLayer(gameObject.layer);
        if (gameCamera == null || uiCamera == null) return;
        Vector3 pos = gameCamera.WorldToViewportPoint(target.position + offset);
        bool visible = (gameCamera.orthographic || pos.z > 0f) && pos.x > 0f && pos.x < 1f && pos.y > 0f && pos.y < 1f;
        if (visible)
        {
            transform.position = uiCamera.ViewportToWorldPoint(pos);
            pos = transform.localPosition;
            transform.localPosition = new Vector3(Mathf.Round(pos.x), Mathf.Round(pos.y), 0f);
        }
        SetVisible(visible);
    }

    void SetVisible(bool visible)
    {
        if (mVisible == (visible ? 1 : 0)) return;
        mVisible = visible ? 1 : 0;
        if (disableIfInvisible)
            for (int i = 0; i < transform.childCount; i++) transform.GetChild(i).gameObject.SetActive(visible);
        if (onChange != null) onChange(visible);
    }
}
