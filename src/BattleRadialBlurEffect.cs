/*
 * Plays a timed radial blur over the camera image. Enabling the component starts one run, and
 * OnRenderImage ramps the blur strength up, holds it, then ramps it down. The component disables
 * itself when the run ends. Timing is fixed from the frame counts at enable time, so changes to
 * totalFrame, fade or CfgFrameTime take effect on the next enable.
 */
using UnityEngine;

[ExecuteInEditMode]
public class BattleRadialBlurEffect : PostEffectsBase {	
	//径向模糊采样距离
	public float dist = 1.0f;
	//径向模糊采样力度
	public float strength = 1.0f;
    //X Y
    [Range(0f, 1f)]
	public float centerX = 0.5f;
    [Range(0f, 1f)]
    public float centerY = 0.5f;
    //默认动画帧总数
    [Range(1, 300)]
    public int totalFrame = 60;
    //渐入渐出帧数
    public int fade = 10;
    //单帧时间
    [HideInInspector]
    public float CfgFrameTime = 1.0f / 30f;

    //渐入渐出持续时间
    private float fadeTime = 0.5f;
    //startTime表示开始播放的时间
    private float startTime;
    //curTime表示当前更新时的时间
    private float curTime;
    //endTime表示结束播放时的时间
    private float endTime;
    //淡入淡出值
    public float fadeValue;
    
    void Awake ()
    {
        shaderName = "Custom/RadialBlur";
        // Starts disabled, so the effect runs only once something enables it.
        this.enabled = false;
    }

    void OnEnable()
    {
        curTime = startTime = Time.time;
        // With the defaults, 60 frames × 1/30 s give a 2 s run, and 10 fade frames give 0.333 s of
        // fade at each end.
        endTime =  totalFrame* CfgFrameTime + startTime;
        fadeTime = fade* CfgFrameTime;
    }

    void OnRenderImage(RenderTexture source, RenderTexture destination)
    {
        if (material == null)
        {
            Graphics.Blit(source, destination);
            // Without a material the image passes through unchanged and the effect turns itself
            // off.
            this.enabled = false;
            return;
        }
        
        curTime = Time.time;
        //淡入
        if (curTime - startTime < fadeTime)
        {
            fadeValue = (curTime - startTime) / fadeTime * strength;
        }
        //淡出
        else if (endTime - curTime < fadeTime)
        {
            fadeValue = (endTime - curTime) / fadeTime * strength;
        }
        else
        {
            fadeValue = strength;
        }
        material.SetFloat("_fSampleDist", dist);
        material.SetFloat("_fSampleStrength", fadeValue);
        material.SetFloat("_centerX", centerX);
        material.SetFloat("_centerY", centerY);

        Graphics.Blit(source, destination, material);
        
        if (curTime >= endTime)
        {
            this.enabled = false;
        }
    }	
}
