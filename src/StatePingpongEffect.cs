/*
 * Moves and scales an object back and forth along curve, between its start state and its start
 * plus the offsets, with each leg lasting duration/2. It also rotates the object continuously.
 * Start records the starting transform and launches the endless coroutine.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using LuaFramework;

public class StatePingpongEffect : MonoBehaviour
{
    [Range(0.1f, 100f)]
    public float duration = 1;      //往返一次的时间

    public Vector3 targetPos;       //相对当前位置变换
    public Vector3 rotationSpd;     //相对当前旋转的速度
    public Vector3 targetScale;     //相对当前变换
    public AnimationCurve curve;    //运动曲线


    //内部时间状态控制
    private float beginTime;        //开始时间
    private float curTime;          //当前时间
    private float endTime;          //结束时间

    private Vector3 originP;
    private Vector3 originR;
    private Vector3 originS;

    private bool dir = true;        //动作方向

    void Start()
    {
        originP = this.transform.localPosition;
        originS = this.transform.localScale;
        originR = this.transform.localEulerAngles;
        UpdateTimes();
        StartCoroutine(ExecuteAction());
    }

    IEnumerator ExecuteAction(Action<Vector3> callback = null)
    {
        while (true)
        {
            // duration 1 gives 0.5 s legs, so 0.25 s in, t is 0.5; on the return leg the curve is
            // read at 1 − t.
            float t = (curTime - beginTime) / (duration * 0.5f);
            float factor = dir ? curve.Evaluate(t) : curve.Evaluate(1f - t);
            transform.localPosition = Vector3.Lerp(originP, originP + targetPos, factor);
            // Rotation accumulates each frame at rotationSpd degrees per second and never
            // reverses.
            transform.localRotation *= Quaternion.Euler(rotationSpd * Time.deltaTime);
            transform.localScale = Vector3.Lerp(originS, originS + targetScale, factor);

            if (t >= 1)
            {
                dir = !dir;
                UpdateTimes();
            }
            // Time is read after the transform is applied, so each frame uses the previous frame's
            // time.
            curTime = Time.fixedTime;
            yield return null;
        }
    }

    void UpdateTimes()
    {
        beginTime = Time.fixedTime;
        curTime = beginTime;
        endTime = curTime + (duration * 0.5f);
    }
}
