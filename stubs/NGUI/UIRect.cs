// NGUI replacement: the base of widgets and panels: side anchors, alpha and the UIRoot above.
using System;
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
    [Serializable]
    public class AnchorPoint
    {
        public Transform target;
        public float relative;
        public int absolute;

        public AnchorPoint() { }
        public AnchorPoint(float relative) { this.relative = relative; }
    }

    public AnchorPoint leftAnchor = new AnchorPoint();
    public AnchorPoint rightAnchor = new AnchorPoint(1f);
    public AnchorPoint bottomAnchor = new AnchorPoint();
    public AnchorPoint topAnchor = new AnchorPoint(1f);

    public abstract float alpha { get; set; }

    public UIRoot root { get { return NGUITools.FindInParents<UIRoot>(gameObject); } }

    /// <summary>
    /// An empty body in this stub, so the anchors of a UIPanel are never applied, unlike NGUI,
    /// where panels follow them.
    /// </summary>
    public virtual void ResetAndUpdateAnchors() { }
}
