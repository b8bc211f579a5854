/*
 * Makes particle effects under an NGUI soft-clipped panel respect the panel's clip rectangle.
 * Start checks the panel, looks up clip-aware shader variants and schedules Clip every half
 * second. Clip swaps each child renderer's standard particle shader for its variant and writes the
 * bounds from CalcClipArea into the material's _Area vector. Renderers are found again on each
 * tick, so effects spawned later are picked up within 0.5 s.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(UIPanel))]
public class UIClipper : MonoBehaviour
{
    // Shader名称
    const string AdditiveShaderName = "Clip/Particles Additive";
    const string BlendShaderName = "Clip/Particles Blend";
    const string AlphaBlendedShaderName = "Clip/Particles Alpha Blended";
    const string XeffectMaskStatic1Name = "Clip/Xffect mask_blend_static1";

    // 剪切的频率为0.5秒
    const float ClipInterval = 0.5f;

    // 以下为私有属性
	UIPanel m_targetPanel;
    Shader m_shader_additive;
    Shader m_shader_blend;
    Shader m_shader_alpha_blended;
    Shader m_shader_mask_static1;

    void Start()
	{
        // 1. 取得本身的UIPanel组件
	    m_targetPanel = GetComponent<UIPanel>();
	    // Setup throws rather than disabling, so a missing or non-soft-clip panel stops Start
	    // before Clip is scheduled.
	    if (m_targetPanel == null)
	    {
            throw new ArgumentNullException("Cann't find the right UIPanel");
	    }

        // 2. 如果UIPanel不是SoftClip方式，则该组件意义不大
	    if (m_targetPanel.clipping != UIDrawCall.Clipping.SoftClip)
	    {
            throw new InvalidOperationException("Don't need to clip");
	    }

        // 3. 取得自定义的ShaderName
        m_shader_additive = Shader.Find(AdditiveShaderName);
        m_shader_blend = Shader.Find(BlendShaderName);
        m_shader_alpha_blended = Shader.Find(AlphaBlendedShaderName);
        m_shader_mask_static1 = Shader.Find(XeffectMaskStatic1Name);

        // 4. 定时剪切Panel的窗口范围
	    if (!IsInvoking("Clip"))
	    {
	        // IsInvoking prevents a second schedule; the first Clip runs immediately because the
	        // delay is 0.
	        InvokeRepeating("Clip", 0, ClipInterval);
	    }
    }

    // 计算正确的裁剪区域
	Vector4 CalcClipArea()
	{
        // 1. 取得本UIPanel对象非相对位置的剪切区域
        Vector4 relativeClip = m_targetPanel.finalClipRegion;
        Vector4 clippingArea = new Vector4();

        // finalClipRegion holds centre x and y plus width and height, turned here into min and max
        // corners; (10, 0, 200, 100) becomes (-90, -50, 110, 50).
        clippingArea.x = relativeClip.x - relativeClip.z/2;
        clippingArea.y = relativeClip.y - relativeClip.w/2;
        clippingArea.z = relativeClip.x + relativeClip.z/2;
        clippingArea.w = relativeClip.y + relativeClip.w/2;
        
        // 2. 根据UIRoot对象和本UIPanel对象的相对位置，求出UIRoot坐标
        UIRoot pRoot = m_targetPanel.root;
        Vector3 offset = m_targetPanel.transform.position - pRoot.transform.position;
        // The root's active height is treated as 2 world units, so with activeHeight 720 one pixel
        // is 2/720, about 0.00278 units.
        float pixelSize = 2f / pRoot.activeHeight;

        Vector4 clipArea = new Vector4();
        clipArea.x = offset.x + clippingArea.x*pixelSize;
        clipArea.y = offset.y + clippingArea.y*pixelSize;

        clipArea.z = offset.x + clippingArea.z * pixelSize;
        clipArea.w = offset.y + clippingArea.w * pixelSize;

        return clipArea;
	}

	// 剪切
	void Clip()
	{
        // 1. 取得正确的剪切区域
        Vector4 clipArea = CalcClipArea();
         
        // 2. 找到并传递剪切区域
        Renderer[] tempRenderer = gameObject.GetComponentsInChildren<Renderer>();
        for (int i = 0; i < tempRenderer.Length; i++)
	    {
	        // sharedMaterial is changed in place, so every renderer sharing that material, inside
	        // or outside this panel, gets the swapped shader and this panel's _Area.
	        Material sharedMaterial = tempRenderer[i].sharedMaterial;
            if (sharedMaterial.shader.name == "Particles/Additive" && sharedMaterial.shader.name != AdditiveShaderName)
            {
                sharedMaterial.shader = m_shader_additive;
            }
            if (sharedMaterial.shader.name == "Particles/Blend" && sharedMaterial.shader.name != BlendShaderName)
            {
                sharedMaterial.shader = m_shader_blend;
            }
            if (sharedMaterial.shader.name == "Particles/Alpha Blended" && sharedMaterial.shader.name != AlphaBlendedShaderName)
            {
                sharedMaterial.shader = m_shader_alpha_blended;
            }
            if (sharedMaterial.shader.name == "Xffect/mask_blend_static1" && sharedMaterial.shader.name != XeffectMaskStatic1Name)
            {
                sharedMaterial.shader = m_shader_mask_static1;
            }
            // 3. 把剪切区域传递给着色器
            sharedMaterial.SetVector("_Area", clipArea);
	    }
	}

    void OnDestroy()
    {
        // Ends the repeating schedule started in Start.
        CancelInvoke("Clip");
    }
}
