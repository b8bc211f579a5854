// Engine stand-in (plain stand-in for Unity): plain assets: TextAsset, Texture, Texture2D, RenderTexture (blank: only sizes
// and names are kept), Font, Shader (Find keeps the name).
using System.Collections.Generic;
using System.Text;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        readonly byte[] data;

        public TextAsset() : this("") { }

        public TextAsset(string text) { data = Encoding.UTF8.GetBytes(text ?? ""); }

        internal TextAsset(byte[] bytes) { data = bytes ?? new byte[0]; }

        public string text
        {
            get
            {
                string s = Encoding.UTF8.GetString(data);
                return s.Length > 0 && s[0] == '\uFEFF' ? s.Substring(1) : s;
            }
        }

        public byte[] bytes { get { return (byte[])data.Clone(); } }

        public override string ToString() { return text; }
    }

    public class Texture : Object
    {
        internal int w, h;

        public virtual int width { get { return w; } }
        public virtual int height { get { return h; } }
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) : this(width, height, TextureFormat.ARGB32, true) { }

        /// <summary>
        /// The format and mipmap arguments are ignored here; Unity creates the texture with that
        /// pixel format and mip chain.
        /// </summary>
        public Texture2D(int width, int height, TextureFormat format, bool mipmap)
        {
            w = width;
            h = height;
        }

        /// <summary>Reading the screen or a render texture: the stand-in has no picture.</summary>
        public void ReadPixels(Rect source, int destX, int destY) { }

        public void Apply() { }
    }

    public class RenderTexture : Texture
    {
        static readonly List<RenderTexture> pool = new List<RenderTexture>();

        public RenderTexture(int width, int height, int depth) : this(width, height, depth, RenderTextureFormat.Default) { }

        public RenderTexture(int width, int height, int depth, RenderTextureFormat format)
        {
            w = width;
            h = height;
        }

        public bool useMipMap { get; set; }
        public static RenderTexture active { get; set; }

        /// <summary>
        /// Always builds a new texture, unlike Unity, which hands back a released one of matching
        /// size and format when it can; ReleaseTemporary here only drops it from the list.
        /// </summary>
        public static RenderTexture GetTemporary(int width, int height, int depthBuffer, RenderTextureFormat format)
        {
            RenderTexture rt = new RenderTexture(width, height, depthBuffer, format);
            pool.Add(rt);
            return rt;
        }

        public static void ReleaseTemporary(RenderTexture temp) { pool.Remove(temp); }
    }

    public class Font : Object
    {
    }

    public sealed class Shader : Object
    {
        static readonly Dictionary<string, Shader> shaders = new Dictionary<string, Shader>();

        Shader(string name) { this.name = name; }

        /// <summary>Every name is found: the stand-in draws nothing, so any shader name stands for itself.</summary>
        public static Shader Find(string name)
        {
            if (name == null) return null;
            Shader s;
            if (!shaders.TryGetValue(name, out s) || s.destroyed)
            {
                s = new Shader(name);
                shaders[name] = s;
            }
            return s;
        }

    }
}
