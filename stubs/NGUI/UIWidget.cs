// NGUI replacement: widgets (size, color, anchoring) and the sprite, label and texture widgets; nothing is drawn.
using System.Collections.Generic;
using UnityEngine;

public class UIWidget : UIRect
{
    public delegate void OnDimensionsChanged();
    public delegate void OnPostFillCallback(UIWidget widget, int bufferOffset, List<Vector3> verts, List<Vector2> uvs, List<Color> cols);
    public delegate bool HitCheck(Vector3 worldPos);

    public Color color = Color.white;
    /// <summary>
    /// Width and height are plain fields here, so no minimum size is enforced, unlike NGUI's
    /// properties, which clamp to the widget's minimum.
    /// </summary>
    public int width = 100;
    public int height = 100;

    public override float alpha
    {
        get { return color.a; }
        set { color.a = value; }
    }

    /// <summary>
    /// Anchors are applied only once, at Start, in this stub, whereas NGUI by default updates them
    /// every frame.
    /// </summary>
    protected virtual void Start() { ResetAndUpdateAnchors(); }

    // The widget's pivot is its center; an anchored side sits at its target's edges
    // (lerped by relative) plus absolute pixels, in the parent's space. Sides without a
    // target keep their place.
    public override void ResetAndUpdateAnchors()
    {
        if (leftAnchor.target == null && rightAnchor.target == null && bottomAnchor.target == null && topAnchor.target == null) return;
        Vector3 pos = transform.localPosition;
        float left = Side(leftAnchor, true, pos.x - width * 0.5f);
        float right = Side(rightAnchor, true, pos.x + width * 0.5f);
        float bottom = Side(bottomAnchor, false, pos.y - height * 0.5f);
        float top = Side(topAnchor, false, pos.y + height * 0.5f);
        width = Mathf.RoundToInt(right - left);
        height = Mathf.RoundToInt(top - bottom);
        transform.localPosition = new Vector3((left + right) * 0.5f, (bottom + top) * 0.5f, pos.z);
    }

    float Side(AnchorPoint ap, bool horizontal, float current)
    {
        if (ap.target == null) return current;
        UIWidget w = ap.target.GetComponent<UIWidget>();
        Vector3 min = ap.target.position, max = min;
        if (w != null)
        {
            min = ap.target.TransformPoint(new Vector3(-w.width * 0.5f, -w.height * 0.5f, 0f));
            max = ap.target.TransformPoint(new Vector3(w.width * 0.5f, w.height * 0.5f, 0f));
        }
        Transform parent = transform.parent;
        if (parent != null)
        {
            min = parent.InverseTransformPoint(min);
            max = parent.InverseTransformPoint(max);
        }
        return horizontal ? Mathf.Lerp(min.x, max.x, ap.relative) + ap.absolute : Mathf.Lerp(min.y, max.y, ap.relative) + ap.absolute;
    }
}

public class UISprite : UIWidget
{
    public string spriteName;
}

public class UILabel : UIWidget
{
    public string text = "";
}

public class UITexture : UIWidget
{
    public Texture mainTexture;
}
