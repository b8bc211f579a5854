/*
 * Screen tint post-effect that runs once per enable. It fades from white to color, holds the
 * color, fades back, then fires callBack once and disables itself.
 */
using System;
using UnityEngine;


public class ColorEffect : PostEffectsBase
{

    [HideInInspector]
    public float CfgFrameTime = 1.0f / 30f;

    public int totalFrame = 60;
    public int fade = 10;
    public System.Action callBack;

    public Color color = Color.white;
    private float startTime;
    private float curTime;
    private float endTime;
    private float fadeTime = 0.5f;
    private Color fadeValue = Color.white;

    void Awake()
    {
        shaderName = "Custom/TextureColor";
        // Starts disabled; enabling it later starts a run.
        this.enabled = false;
    }

    void OnEnable()
    {
        curTime = startTime = Time.time;
        // Frames convert to seconds through CfgFrameTime: the defaults give 60 × 1/30 = 2 s in
        // total and 10 frames ≈ 0.33 s for each fade.
        endTime = totalFrame * CfgFrameTime + startTime;
        fadeTime = fade * CfgFrameTime;
    }

    void OnRenderImage(RenderTexture sourceTex, RenderTexture destTex)
    {
        if (material == null)
        {
            Graphics.Blit(sourceTex, destTex);
            enabled = false;
            return;
        }

        curTime = Time.time;

        if (curTime - startTime < fadeTime)
        {
            fadeValue = Color.Lerp(Color.white, color, (curTime - startTime) / fadeTime);
        }
        else if (endTime - curTime < fadeTime)
        {
            // The fade-out factor falls from 1 to 0 as endTime nears; if the run is shorter than
            // two fades, the fade-in branch wins.
            fadeValue = Color.Lerp(Color.white, color, (endTime - curTime) / fadeTime);
        }
        else
        {
            fadeValue = color;
        }

        material.SetColor("_Color", fadeValue);

        Graphics.Blit(sourceTex, destTex, material);

        if (curTime >= endTime)
        {
            if (callBack != null)
            {
                callBack();
                callBack = null;
            }

            enabled = false;
        }
    }

}
