// NGUI replacement: the NGUITools helpers the scripts call.
using UnityEngine;

public static class NGUITools
{
    public static T AddMissingComponent<T>(GameObject go) where T : Component
    {
        T comp = go.GetComponent<T>();
        return comp != null ? comp : go.AddComponent<T>();
    }

    public static void SetLayer(GameObject go, int layer)
    {
        go.layer = layer;
        Transform t = go.transform;
        for (int i = 0; i < t.childCount; i++) SetLayer(t.GetChild(i).gameObject, layer);
    }

    // A camera that renders the layer: a UICamera's first, then the main camera, then any.
    public static Camera FindCameraForLayer(int layer)
    {
        int mask = 1 << layer;
        foreach (UICamera uc in UICamera.list)
        {
            Camera c = uc.GetComponent<Camera>();
            if (c != null && (c.cullingMask & mask) != 0) return c;
        }
        Camera main = Camera.main;
        if (main != null && (main.cullingMask & mask) != 0) return main;
        // Unlike NGUI, which searches only enabled cameras here, this pass does not test whether
        // the camera is enabled.
        foreach (Camera c in Object.FindObjectsOfType<Camera>())
            if ((c.cullingMask & mask) != 0) return c;
        return null;
    }

    public static T FindInParents<T>(GameObject go) where T : Component
    {
        for (Transform t = go != null ? go.transform : null; t != null; t = t.parent)
        {
            T comp = t.GetComponent<T>();
            if (comp != null) return comp;
        }
        return null;
    }
}
