/*
 * Bends a grass mesh while the player stands near it. Init stores the player transform in static
 * fields shared by every Grass, and it must run before any grass reacts. Update turns entering or
 * leaving a squared distance of 0.4 into Enter or Exit, which set target to 1 or 0 and start Play.
 * Play moves progress toward target each frame and rescales every vertex between its original
 * shape and its force-scaled shape.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using LuaFramework;

public class Grass : MonoBehaviour
{
// ==================================================
// 可编辑的属性
// ==================================================
    public MeshFilter mesh_filter;                      //网格
    /// <summary>
    /// Per Play's swizzle, force.x scales vertex x, force.y scales vertex z and force.z scales
    /// vertex y.
    /// </summary>
    public Vector3 force = new Vector3(1.1f, 0.5f, 1.1f);//横向挥舞的程度，一般不要改动

// ==================================================
// 基础属性
// ==================================================
    protected List<GameObject> trigger_objs = new List<GameObject>();      //本对象触发的对象
    protected Mesh deformingMesh;                       //网格

    protected Vector3[] originalVertices;               //最初的顶点坐标，这个在开始的时候就保留下来
    protected Vector3[] displacedVertices;              //被搞乱形变过之后的坐标

    protected bool isPlay;                              //当前在不在执行
    protected float target;                             //目标值
    protected float progress;                           //当前值

    //unity Inspector上边的滑动条，可以调到100也行；
    [Range(0.01f, 100f)]
    public float durtion = 0.3f;                        //持续时间，过了这时间就停止
    public float MinY = 0.2f;                            //只对MinY高度的顶点摇动

    protected float distance = 0; //与角色的距离
    protected bool isEnter;

// ==================================================
// 方法实现
// ==================================================
    protected static Transform meTrans = null;
    protected static bool isInit = false;

    void Start()
    {
        // Reading MeshFilter.mesh gives this object its own mesh copy, so deforming it leaves
        // other grass alone; originalVertices keeps the undeformed shape.
        deformingMesh = mesh_filter.mesh;
        originalVertices = deformingMesh.vertices;
    }

    void Update()
    {
        if (isInit && this.transform != null && meTrans!=null)
        {
            // A squared distance of 0.4 is a radius of about 0.63 units.
            distance = (this.transform.position - meTrans.position).sqrMagnitude;
            if (distance < 0.4 & (!isEnter))
            {
                Enter();
            }
            else if (distance >= 0.4 && isEnter)
            {
                Exit();
            }
        }
    }

    void OnEnable()
    {
        isPlay = false;
        isEnter = false;
        this.target = 0.0f;
        this.progress = 0.0f;
        trigger_objs = new List<GameObject>();
    }

    private void Enter()
    {
        target = 1f;
        // While Play runs, only target changes, and the loop re-reads it each frame. isEnter is
        // set only when a Play starts.
        if (!isPlay)
        {
            if (displacedVertices == null)
            {
                // Allocated once here. Exit requires isEnter, so it cannot run before this
                // allocation.
                displacedVertices = new Vector3[originalVertices.Length];
            }

            StartCoroutine("Play");

            isEnter = true;
        }
    }

    private void Exit()
    {
        target = 0f;
        if (!isPlay)
        {
            isEnter = false;
            StartCoroutine("Play");
        }
    }

    public static void Init(GameObject player)
    {
        meTrans = player.transform;
        isInit = true;
    }

    protected virtual IEnumerator Play()
    {
        isPlay = true;

        //使用UnityEngine.AnimationCurve曲线来控制横向角度的变化，两个Keyframe的斜度取随机值
        AnimationCurve aniCurve = new AnimationCurve(new Keyframe(0, 0, UnityEngine.Random.Range(0, 3), UnityEngine.Random.Range(0, 3)), new Keyframe(1, 1, UnityEngine.Random.Range(0, 3), UnityEngine.Random.Range(0, 3)));
        LuaFramework.Util.CallMethod("EventHandle", "Call", new EventArgs("ON_BUTTON_GRASSWLAK_AUDIO", string.Empty, gameObject));
        while (true)
        {
            // The step is the share of the 0–1 range covered this frame: durtion 0.3 at 60 fps
            // gives about 0.056, so about 18 frames. A zero step, as when the game is paused, just
            // waits.
            float changeValue = (Time.deltaTime / durtion);
            if (changeValue <= 0f)
            {
                yield return new WaitForEndOfFrame();
                continue;
            }

            float sign = Mathf.Sign(target - progress);

            // Snapping when within one step keeps progress from overshooting the target.
            if (Mathf.Abs(target - progress) <= changeValue)
            {
                progress = target;
            }
            else
            {
                progress = progress + sign * changeValue;
            }

            for (int i = 0; i < displacedVertices.Length; i++)
            {
                displacedVertices[i] = originalVertices[i];

                // The curve keys run 0→0 and 1→1, so progress 0 leaves the shape unchanged and
                // progress 1 applies force fully, for example stretching x by 1.1.
                Vector3 vct = Vector3.one + (force-Vector3.one) * aniCurve.Evaluate(progress);
                displacedVertices[i].x = displacedVertices[i].x * vct.x;
                displacedVertices[i].y = displacedVertices[i].y * vct.z;
                displacedVertices[i].z = displacedVertices[i].z * vct.y;
            }

            deformingMesh.vertices = displacedVertices;
            deformingMesh.RecalculateBounds();

            if ((sign > 0.0f && progress >= target) || (sign < 0.0f && progress <= target) || (sign == 0.0f))
            {
                break;
            }

            yield return new WaitForEndOfFrame();
        }

        isPlay = false;
    }

}
