/*
 * Slides a set of NGUI widgets between their anchored positions and offset positions as a timed
 * fold. InitData caches each widget's current anchors as the normal state and adds the offset to
 * form the folded state. FoldOpen, FoldResume and FoldOpenReversed set a target proportion, a
 * start delay and the play flag. Update moves proportion toward the target each frame and calls
 * Refresh to place the widgets. Once the proportion reaches 0 or 1, Refresh stops playback and
 * fires the one-shot callback.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class UIFold : MonoBehaviour
{
    [Serializable]
    public class FoldData
    {
        public UIWidget widget;
        /// <summary>
        /// Left, right, top and bottom absolute anchor values, filled by InitData.
        /// </summary>
        [HideInInspector]
        public Vector4 normal_anchor;
        [HideInInspector]
        public Vector4 fold_anchor;
        /// <summary>
        /// x shifts left and right together and y shifts top and bottom together, so the widget
        /// moves without resizing.
        /// </summary>
        public Vector2 offset = Vector2.zero;
    }
    /// <summary>
    /// Seconds waited before each fold starts moving.
    /// </summary>
    [Range(0, 100)]
    public float delayTime;
    /// <summary>
    /// Proportion covered per second; at 3, a full fold takes about a third of a second.
    /// </summary>
    [Range(0.1f,100)]
    public float speed = 3;
    public bool ignoreTimeScale;

    public List<FoldData> datas = new List<FoldData>();
    Action callback;

    bool isPlay = false;
    /// <summary>
    /// 0 is the normal layout and 1 the folded one.
    /// </summary>
    float proportion;
    float target_proportion;

    float frameTime;
    float stayTime;
    void OnEnable()
    {
        // Re-enabling while idle recaptures the current anchors as the new normal state.
        if (!isPlay)
            InitData();
    }
    void OnDisable()
    {
        // Disabling snaps the widgets back to normal, ends playback and fires any pending
        // callback.
        FoldFinish();
    }
    void Update()
    {
        if (!isPlay) return;

        // Unscaled dt is measured from frameTime, which InitData and each fold start set.
        float dt = ignoreTimeScale ? Time.realtimeSinceStartup - frameTime : Time.deltaTime;

        if (ignoreTimeScale)
            frameTime = Time.realtimeSinceStartup;
        else
        {
            // With scaled time, a zero timeScale pauses both the fold and its delay.
            if (Time.timeScale <= 0) return;
        }

        if (stayTime > 0)
        {
            // The delay is used up first; the frame that finishes it still moves by the full dt.
            stayTime -= dt;
            if (stayTime > 0)
                return;
        }

        float offset = speed * dt;

        // Stepping by speed*dt and snapping when within one step lands exactly on the target;
        // speed 3 at dt 0.02 moves 0.06 per frame.
        if (Mathf.Abs(target_proportion - proportion) <= offset)
            proportion = target_proportion;
        else
        {
            proportion += Mathf.Sign(target_proportion - proportion) * offset;
        }
        Refresh();
    }
    /// <summary>
    /// 正向打开
    /// </summary>
    public void FoldOpen()
    {
        target_proportion = 1;
        stayTime = delayTime;
        frameTime = Time.realtimeSinceStartup;
        isPlay = true;
    }
    public void SetCallBack(Action mCallback)
    {
        callback = mCallback;
    }
    /// <summary>
    /// 正向关闭
    /// </summary>
    public void FoldResume()
    {
        target_proportion = 0;
        stayTime = delayTime;
        frameTime = Time.realtimeSinceStartup;
        isPlay = true;
    }
    public void InitData()
    {
        for (int i = 0; i < datas.Count; ++i)
        {
            FoldData data = datas[i];
            if (data == null || data.widget == null) continue;

            UIWidget widget = data.widget;
            data.normal_anchor = new Vector4(widget.leftAnchor.absolute, widget.rightAnchor.absolute, widget.topAnchor.absolute, widget.bottomAnchor.absolute);
            data.fold_anchor = data.normal_anchor;
            data.fold_anchor.x += data.offset.x;
            data.fold_anchor.y += data.offset.x;
            data.fold_anchor.z += data.offset.y;
            data.fold_anchor.w += data.offset.y;
        }
        proportion = 0;
        target_proportion = 0;
        stayTime = delayTime;
        frameTime = Time.realtimeSinceStartup;
        // Resets to the normal state without moving any widget, and stops playback.
        isPlay = false;
    }
    /// <summary>
    /// 反向打开 
    /// </summary>
    public void FoldOpenReversed()
    {
        proportion = 1;
        target_proportion = 1;
        // Snaps the widgets to the folded layout with the callback suppressed; Refresh clears
        // isPlay here, so isPlay is set again afterwards to animate back to 0.
        Refresh(true);

        target_proportion = 0;
        isPlay = true;

        stayTime = delayTime;
        frameTime = Time.realtimeSinceStartup;
    }
    void FoldFinish()
    {
        proportion = 0;
        target_proportion = 0;
        Refresh();
    }
    void Refresh(bool _ignore_callBack = false)
    {
        // With no widgets there is nothing to move, but a running fold still ends below.
        if (datas.Count <= 0 && !isPlay)
        {
            return;
        }

        // Clamping keeps an overshoot from placing widgets past either end.
        float _p = Mathf.Clamp01(proportion);

        for (int i = 0; i < datas.Count; ++i)
        {
            FoldData data = datas[i];
            if (data == null || data.widget == null) continue;

            if (_p > 0 && _p < 1)
            {

                Vector4 _detal = data.fold_anchor - data.normal_anchor;
                Vector4 normal = data.normal_anchor;

                // Anchors are cast to int, so intermediate positions are truncated toward zero.
                data.widget.leftAnchor.absolute = (int)(normal.x + _p * _detal.x);
                data.widget.rightAnchor.absolute = (int)(normal.y + _p * _detal.y);
                data.widget.topAnchor.absolute = (int)(normal.z + _p * _detal.z);
                data.widget.bottomAnchor.absolute = (int)(normal.w + _p * _detal.w);
            }
            else
            {
                Vector4 _aim = _p <= 0 ? data.normal_anchor : data.fold_anchor;

                data.widget.leftAnchor.absolute = (int)_aim.x;
                data.widget.rightAnchor.absolute = (int)_aim.y;
                data.widget.topAnchor.absolute = (int)_aim.z;
                data.widget.bottomAnchor.absolute = (int)_aim.w;
            }
            // Reapplies the changed anchors so the widget moves this frame.
            data.widget.ResetAndUpdateAnchors();
        }

        if (_p >= 1 || _p <= 0)
        {
            isPlay = false;
            // The callback fires once and is then cleared, so each fold needs SetCallBack again.
            if (!_ignore_callBack && callback != null)
            {
                callback();
                callback = null;
            }
        }

    }
}
