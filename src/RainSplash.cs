/*
 * Plays a flipbook by stepping the material's texture offset through a countX by countY grid of
 * frames. Awake copies the shared material so that offsets stay per object. OnEnable shows the
 * start frame and starts Play, which waits delayTime and then advances one frame every 1/speed
 * seconds. After the last frame it holds for endHoldTime, then calls finishCallback, or destroys
 * or deactivates itself when no callback is set.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class RainSplash : MonoBehaviour {

    [Range(1, 100)]
    public int countX = 1;
    [Range(1, 100)]
    public int countY = 1;
    [Range(0, 100)]
    public int index = 0;
    public float speed = 10;
    public float delayTime = 0;
    public float endHoldTime = 0;
    public bool isAuToDestory = false;
    public Action<GameObject> finishCallback;

    Material mat;
    int curIndex;

    void Awake()
    {
        Renderer ren = GetComponent<Renderer>();
        if (ren == null)
            return;
        ren.sharedMaterial = new Material(ren.sharedMaterial);
        mat = ren.sharedMaterial;
    }

    void OnEnable()
    {
        if (mat == null)
            return;

        // A countX of 4 and a countY of 2 scale the texture to (0.25, 0.5), one cell.
        mat.mainTextureScale = new Vector2(1.0f / countX, 1.0f / countY);
        curIndex = index;
        SetMaterilTextureUV();

        if (speed <= 0)
            return;

        StartCoroutine(Play());
    }

    // The material copy is this splash's own, so it goes with it.
    void OnDestroy()
    {
        if (mat != null)
            UnityEngine.Object.Destroy(mat);
    }

    IEnumerator Play()
    {
        yield return new WaitForSeconds(delayTime);
        float time = 0;
        float durtion = 1.0f / speed;
        while (true)
        {
            time += Time.deltaTime;
            if (time >= durtion)
            {
                time = 0;
                ++curIndex;
                if (curIndex >= countX * countY)
                    break;
                SetMaterilTextureUV();
            }
            yield return new WaitForEndOfFrame();
        }

        yield return new WaitForSeconds(endHoldTime);
        if (finishCallback != null)
        {
            finishCallback(gameObject);
        }
        else
        {
            if (isAuToDestory)
            {
                UnityEngine.Object.Destroy(gameObject);
            }
            else
            {
                gameObject.SetActive(false);
            }
        }       
    }

    void SetMaterilTextureUV()
    {
        float u = (float)(curIndex % countX) / (float)countX;
        // Rows count down from the top; with countX 4 and countY 2, index 0 gives (0, 0.5) and
        // index 5 gives (0.25, 0).
        float v = 1.0f - (float)(1 + (curIndex / countX)) / (float)countY;
        mat.mainTextureOffset = new Vector2(u, v);
    }
}
