using UnityEngine;

/// <summary>
/// Base of the camera effects: a subclass names its shader in shaderName, and material is made
/// from that shader on first use (null while no shader is found).
/// </summary>
public class PostEffectsBase : MonoBehaviour
{
    protected string shaderName;
    Material m_Material;

    public Material material
    {
        get
        {
            if (m_Material == null)
            {
                Shader shader = Shader.Find(shaderName);
                if (shader != null)
                {
                    m_Material = new Material(shader);
                }
            }
            return m_Material;
        }
    }
}
