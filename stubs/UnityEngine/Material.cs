// Engine stand-in (plain stand-in for Unity): Material keeps its shader and every property set on it (nothing is drawn).
// color is "_Color", mainTexture "_MainTex"; texture offsets and scales are kept per property name.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Material : Object
    {
        Dictionary<string, float> floats = new Dictionary<string, float>();
        Dictionary<string, Color> colors = new Dictionary<string, Color>();
        Dictionary<string, Vector4> vectors = new Dictionary<string, Vector4>();
        Dictionary<string, Matrix4x4> matrices = new Dictionary<string, Matrix4x4>();
        Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
        Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
        Dictionary<string, Vector2> scales = new Dictionary<string, Vector2>();
        HashSet<string> keywords = new HashSet<string>();

        public Material(Shader shader)
        {
            this.shader = shader;
            name = shader != null ? shader.name : "";
        }

        public Material(Material source)
        {
            shader = source.shader;
            name = source.name;
            renderQueue = source.renderQueue;
            CopyPropertiesFromMaterial(source);
        }

        public Shader shader { get; set; }

        /// <summary>
        /// The queue is fixed at 2000 here, whatever the shader. Unity reports the shader's own
        /// queue by default, for example 3000 for a transparent shader, until a queue is set on the
        /// material.
        /// </summary>
        public int renderQueue { get; set; } = 2000;

        public Color color
        {
            get { return GetColor("_Color"); }
            set { SetColor("_Color", value); }
        }

        public Texture mainTexture
        {
            get { return GetTexture("_MainTex"); }
            set { SetTexture("_MainTex", value); }
        }

        public Vector2 mainTextureOffset
        {
            get { return GetTextureOffset("_MainTex"); }
            set { SetTextureOffset("_MainTex", value); }
        }

        public Vector2 mainTextureScale
        {
            get { return GetTextureScale("_MainTex"); }
            set { SetTextureScale("_MainTex", value); }
        }

        public void CopyPropertiesFromMaterial(Material mat)
        {
            floats = new Dictionary<string, float>(mat.floats);
            colors = new Dictionary<string, Color>(mat.colors);
            vectors = new Dictionary<string, Vector4>(mat.vectors);
            matrices = new Dictionary<string, Matrix4x4>(mat.matrices);
            textures = new Dictionary<string, Texture>(mat.textures);
            offsets = new Dictionary<string, Vector2>(mat.offsets);
            scales = new Dictionary<string, Vector2>(mat.scales);
            keywords = new HashSet<string>(mat.keywords);
        }

        internal override Object CloneObject()
        {
            Material m = new Material(this);
            return m;
        }

        public void SetFloat(string propertyName, float value) { floats[propertyName] = value; }
        public float GetFloat(string propertyName) { float v; return floats.TryGetValue(propertyName, out v) ? v : 0f; }

        public void SetColor(string propertyName, Color value) { colors[propertyName] = value; }

        public Color GetColor(string propertyName)
        {
            Color c;
            // An unset "_Color" reads as opaque white and any other unset colour reads as
            // transparent black. Unity instead returns the default value that the shader declares
            // for that property.
            return colors.TryGetValue(propertyName, out c) ? c : (propertyName == "_Color" ? new Color(1f, 1f, 1f, 1f) : new Color(0f, 0f, 0f, 0f));
        }

        public void SetVector(string propertyName, Vector4 value) { vectors[propertyName] = value; }
        public Vector4 GetVector(string propertyName) { Vector4 v; return vectors.TryGetValue(propertyName, out v) ? v : Vector4.zero; }

        public void SetMatrix(string propertyName, Matrix4x4 value) { matrices[propertyName] = value; }
        public Matrix4x4 GetMatrix(string propertyName) { Matrix4x4 v; return matrices.TryGetValue(propertyName, out v) ? v : Matrix4x4.identity; }

        public void SetTexture(string propertyName, Texture value) { textures[propertyName] = value; }
        public Texture GetTexture(string propertyName) { Texture t; return textures.TryGetValue(propertyName, out t) ? t : null; }

        public void SetTextureOffset(string propertyName, Vector2 offset) { offsets[propertyName] = offset; }
        public Vector2 GetTextureOffset(string propertyName) { Vector2 v; return offsets.TryGetValue(propertyName, out v) ? v : Vector2.zero; }

        public void SetTextureScale(string propertyName, Vector2 scale) { scales[propertyName] = scale; }
        public Vector2 GetTextureScale(string propertyName) { Vector2 v; return scales.TryGetValue(propertyName, out v) ? v : Vector2.one; }
    }
}
