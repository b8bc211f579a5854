// NGUI replacement: panels (clipping region, alpha), the UIRoot's virtual screen height and scale, and UIDrawCall's types (nothing is drawn).
using UnityEngine;

public class UIPanel : UIRect
{
    public delegate void OnGeometryUpdated();
    public delegate void OnClippingMoved(UIPanel panel);

    public UIDrawCall.Clipping clipping = UIDrawCall.Clipping.None;
    public Vector4 baseClipRegion;
    public Vector2 clipOffset;

    float mAlpha = 1f;

    public override float alpha
    {
        get { return mAlpha; }
        set { mAlpha = Mathf.Clamp01(value); }
    }

    // Center x, y and size z, w of the clipped area; without clipping, the screen.
    public Vector4 finalClipRegion
    {
        get
        {
            if (clipping == UIDrawCall.Clipping.None) return new Vector4(0f, 0f, Screen.width, Screen.height);
            return new Vector4(baseClipRegion.x + clipOffset.x, baseClipRegion.y + clipOffset.y, baseClipRegion.z, baseClipRegion.w);
        }
    }
}

public class UIDrawCall : MonoBehaviour
{
    public enum Clipping { None = 0, SoftClip = 3 }

    public delegate void OnRenderCallback(Material mat);

    // No draw calls are made, so there are none to release.
    public static void ReleaseInactive() { }
}

public class UIRoot : MonoBehaviour
{
    public int manualWidth = 1280;
    public int manualHeight = 720;
    public bool fitWidth;
    public bool fitHeight = true;

    // The height of the virtual screen the UI is laid out in.
    public int activeHeight
    {
        get
        {
            float aspect = Screen.height > 0 ? (float)Screen.width / Screen.height : 1f;
            if (fitWidth && (!fitHeight || aspect < (float)manualWidth / manualHeight))
                return Mathf.RoundToInt(manualWidth / aspect);
            return manualHeight;
        }
    }

    // Scales itself so that activeHeight virtual pixels span the UI camera's view, 2 high (orthographicSize 1).
    void Update()
    {
        float s = 2f / activeHeight;
        transform.localScale = new Vector3(s, s, s);
    }
}
