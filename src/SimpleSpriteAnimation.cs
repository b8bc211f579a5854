/*
 * Plays a sprite-sheet animation by moving the main texture offset over a grid of divisionCountX
 * by divisionCountY cells. Start picks or copies the material and scales the texture to one cell.
 * Update advances index at speed frames per second, NextIndex wraps it and applies the play mode,
 * and SetMaterilTextureUV turns index into an offset.
 */
using UnityEngine;

public class SimpleSpriteAnimation : MonoBehaviour
{
    public enum PlayMode
    {
        Loop = 1,                               //永久循环
        Once,                                   //执行一次 然后会暂停
        OnceAndHide                             //执行一次 然后会隐藏
    }

    public PlayMode playMode = PlayMode.Loop;

    public float speed = 30;                    //动画播放速度
    public float index = 0;                     //当前动画播放到第几帧  //Note 该字段会在编辑器里被序列化到场景文件里;
    float elapsedTime = 0;

    public int divisionCountX = 1;
    public int divisionCountY = 1;              //材质被分了4个 X轴上2个 Y轴上2个:

    public int matIndex = 0;

    public bool isShareMat = true;
    private bool stop = false;

    public bool isChangeTiling = true;         //如果TilingX不是1 那么就调用该函数 如果UV不变 那么自动触发 底图的UV变化 (实际上已经被分割的贴图Tiling 都不是1了)
    private float prevIndex = -1;
    Material mat;

    void Start()
    {
        Renderer r = gameObject.GetComponent<Renderer>();
        if (r == null)
        {
            return;
        }

        stop = false;
        if (isShareMat)
            mat = r.sharedMaterials[matIndex];
        else
        {
            Material[] mats = r.sharedMaterials;
            // Copies the material so offset changes affect only this renderer; writing the array
            // back makes the renderer use the copy.
            mats[matIndex] = new Material(mats[matIndex]);
            r.sharedMaterials = mats;
            mat = mats[matIndex];
        }
        if (mat == null)
        {
            Debug.LogWarning(gameObject.name + " 材质丢失");
            return;
        }
        //计算每个块大小:
        if (isChangeTiling)
            mat.mainTextureScale = new Vector2(1/(float)divisionCountX, 1/(float)divisionCountY);
        SetMaterilTextureUV();
    }

    void OnEnable()
    {
        // Clears the stop set by Once mode, so a re-enabled object plays again from the first
        // cell.
        stop = false;
    }

    // Only the copy made when not sharing is this object's own.
    void OnDestroy()
    {
        if (!isShareMat && mat != null)
            Destroy(mat);
    }

    void Update()
    {
        if (stop)
        {
            return;
        }
        // Drops any fraction of the serialized index; the added 0.1 keeps a value such as 2.95 at
        // 3 rather than 2.
        index = (int)(index + 0.1);//必须先转int  再赋值因为UVList[index];需要一个int
        if (speed == 0)
        {
            //实际上从动画化为了静态:
            if (prevIndex != index)
                SetMaterilTextureUV();
            return;
        }
        // Advances one cell once more than 1/speed seconds have passed, e.g. about every 0.033 s
        // at speed 30.
        if (Time.time - elapsedTime > (1 / speed))
        {
            elapsedTime = Time.time;
            NextIndex();
            SetMaterilTextureUV();
        }
    }

    void NextIndex()
    {
        index++;
        // Wraps after the last cell, e.g. a 2x2 grid goes 0, 1, 2, 3, 0.
        if (index >= divisionCountX * divisionCountY)
        {
            index = 0;
            if (playMode == PlayMode.Once)
            {
                stop = true;
            }
            else if (playMode == PlayMode.OnceAndHide)
            {
                gameObject.SetActive(false);
            }
        }
    }


    /// <summary>
    /// 刷新 材质偏移值
    /// </summary>
    void SetMaterilTextureUV()
    {
        if (mat == null)
        {
            return;
        }
        int indexInt = (int)index;
        float VecX = (float)(indexInt % divisionCountX) / (float)divisionCountX;
        // Rows count from the top: in a 2x2 grid, index 0 gives offset (0, 0.5) and index 3 gives
        // (0.5, 0).
        float VecY = 1.0f - (float)(1 + (indexInt / divisionCountX)) / (float)divisionCountY;

        mat.mainTextureOffset = new Vector2(VecX, VecY);
        prevIndex = index;
    }
}
