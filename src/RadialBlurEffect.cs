/*
 * Radial blur post-effect centered on the screen. With no renderer, it blurs the screen each
 * frame. With a renderer, it blurs into a downscaled temporary texture and shows that. It then
 * copies the pixels into a new texture on a cloned material of the renderer and disables or
 * destroys itself, so the capture happens once.
 */
using System;
using UnityEngine;

[ExecuteInEditMode]
public class RadialBlurEffect : PostEffectsBase
{
    private static bool SupportsARGBHalf
    {
        get;
        set;
    }
    private static bool SupportsRGBAHalf = false;

    public float dist = 1.0f;
    //中心点的烂笔程度
    public float strength = 1.0f;
    //当前的模糊强度
    [Range(1, 8)]
    public int compress =2;
    public bool isAutoDestory;




    //下面这个引用是为了将渲染效果投影到模型的材质上面
    //将当前图像压缩的越小，模糊程度越明显，因为马赛克嘛！
    public Renderer renderer;

    void Awake()
    {
        shaderName = "Custom/RadialBlur";
        // Format support is read once per Awake into statics shared by all instances.
        SupportsRGBAHalf = SystemInfo.SupportsTextureFormat(TextureFormat.RGBAHalf);
        SupportsARGBHalf = SystemInfo.SupportsRenderTextureFormat(RenderTextureFormat.ARGBHalf);
    }

    void CopyRenderTexture(RenderTexture rt)
    {
        if (renderer == null)
        {
            return;
        }
        //copy之后创建一个新的materail给Renderer
        RenderTexture.active = rt;
        Texture2D temp = new Texture2D(rt.width, rt.height, SupportsRGBAHalf ? TextureFormat.RGBAHalf : TextureFormat.ARGB32, false);
        temp.ReadPixels(new Rect(0.0f, 0.0f, rt.width, rt.height), 0, 0);
        temp.Apply();
        // A cloned material keeps other renderers of the original material untouched.
        renderer.sharedMaterial = new Material(renderer.sharedMaterial);
        renderer.sharedMaterial.mainTexture = temp;

        if (isAutoDestory)
        {
            // Destroys only this component.
            GameObject.Destroy(this);
        }
        else
        {
            this.enabled = false;
        }
    }

    void OnRenderImage(RenderTexture source, RenderTexture destination)
    {
        if (material == null)
        {
            Graphics.Blit(source, destination);
            return;
        }

        material.SetFloat("_fSampleDist", dist);
        material.SetFloat("_fSampleStrength", strength);

        material.SetFloat("_centerX", 0.5f);
        material.SetFloat("_centerY", 0.5f);

        if (renderer == null)
        {
            Graphics.Blit(source, destination, material);
            return;
        }

        // Integer division: compress 2 turns 1920×1080 into 960×540.
        int compressX = source.width / compress;
        int compressY = source.height / compress;

        RenderTexture rTw = RenderTexture.GetTemporary(compressX, compressY, 0, SupportsARGBHalf ? RenderTextureFormat.ARGBHalf : RenderTextureFormat.Default);

        rTw.useMipMap = false;
        
        //这个方法是用来取出将当前游戏画面的渲染图像，最终保存在render中
        Graphics.BlitMultiTap(source, rTw, material, new Vector2(0, 0), new Vector2(0, 0), new Vector2(0, 0), new Vector2(0, 0));
       
        Graphics.Blit(rTw, destination);
        
        CopyRenderTexture(rTw);

        // The pixels are already copied, so the temporary texture can go back to the pool.
        RenderTexture.ReleaseTemporary(rTw);
    }
}
