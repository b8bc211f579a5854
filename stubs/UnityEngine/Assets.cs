// Engine stand-in (plain stand-in for Unity): plain assets: TextAsset, Texture, Texture2D, RenderTexture (blank: only sizes
// and names are kept), Font, Shader (Find keeps the name).
using System;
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

        public virtual int width { get { return w; } set { w = value; } }
        public virtual int height { get { return h; } set { h = value; } }
    }

    public class Texture2D : Texture
    {
        Color[] pixels;

        public Texture2D(int width, int height) : this(width, height, TextureFormat.ARGB32, true) { }

        public Texture2D(int width, int height, TextureFormat format, bool mipmap)
        {
            w = width;
            h = height;
            this.format = format;
            pixels = new Color[Math.Max(0, width * height)];
        }

        public TextureFormat format { get; private set; }

        public Color[] GetPixels() { return (Color[])pixels.Clone(); }

        public void SetPixels(Color[] colors)
        {
            if (colors != null && colors.Length == pixels.Length) Array.Copy(colors, pixels, colors.Length);
        }

        /// <summary>Reading the screen or a render texture: the stand-in has no picture, so the pixels stay as they are.</summary>
        public void ReadPixels(Rect source, int destX, int destY) { }

        public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps) { }

        public void Apply() { }

        public void Apply(bool updateMipmaps) { }

        /// <summary>A real PNG file of the texture's size and kept pixels (blank unless SetPixels was called).</summary>
        public byte[] EncodeToPNG()
        {
            System.IO.MemoryStream png = new System.IO.MemoryStream();
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
            byte[] ihdr = new byte[13];
            PutInt(ihdr, 0, w);
            PutInt(ihdr, 4, h);
            ihdr[8] = 8;
            ihdr[9] = 6;
            Chunk(png, "IHDR", ihdr);
            System.IO.MemoryStream raw = new System.IO.MemoryStream();
            using (System.IO.Compression.ZLibStream z = new System.IO.Compression.ZLibStream(raw, System.IO.Compression.CompressionLevel.Fastest, true))
            {
                byte[] row = new byte[1 + w * 4];
                for (int y = h - 1; y >= 0; y--)
                {
                    for (int x = 0; x < w; x++)
                    {
                        Color c = pixels[y * w + x];
                        row[1 + x * 4] = Byte(c.r);
                        row[2 + x * 4] = Byte(c.g);
                        row[3 + x * 4] = Byte(c.b);
                        row[4 + x * 4] = Byte(c.a);
                    }
                    z.Write(row, 0, row.Length);
                }
            }
            Chunk(png, "IDAT", raw.ToArray());
            Chunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        static byte Byte(float v) { return (byte)Math.Max(0, Math.Min(255, (int)Math.Round(v * 255f))); }

        static void PutInt(byte[] b, int at, int v)
        {
            b[at] = (byte)(v >> 24);
            b[at + 1] = (byte)(v >> 16);
            b[at + 2] = (byte)(v >> 8);
            b[at + 3] = (byte)v;
        }

        static void Chunk(System.IO.Stream s, string type, byte[] data)
        {
            byte[] head = new byte[8];
            PutInt(head, 0, data.Length);
            Encoding.ASCII.GetBytes(type, 0, 4, head, 4);
            s.Write(head, 0, 8);
            s.Write(data, 0, data.Length);
            uint crc = 0xFFFFFFFF;
            for (int i = 4; i < 8 + data.Length; i++)
            {
                crc ^= i < 8 ? head[i] : data[i - 8];
                for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
            }
            byte[] tail = new byte[4];
            PutInt(tail, 0, (int)~crc);
            s.Write(tail, 0, 4);
        }
    }

    public class RenderTexture : Texture
    {
        static readonly List<RenderTexture> pool = new List<RenderTexture>();

        public RenderTexture(int width, int height, int depth) : this(width, height, depth, RenderTextureFormat.Default) { }

        public RenderTexture(int width, int height, int depth, RenderTextureFormat format)
        {
            w = width;
            h = height;
            this.depth = depth;
            this.format = format;
        }

        public int depth { get; set; }
        public bool useMipMap { get; set; }
        public RenderTextureFormat format { get; set; }
        public static RenderTexture active { get; set; }

        public bool Create() { return true; }
        public void Release() { }
        public bool IsCreated() { return true; }

        public static RenderTexture GetTemporary(int width, int height) { return GetTemporary(width, height, 0, RenderTextureFormat.Default); }

        public static RenderTexture GetTemporary(int width, int height, int depthBuffer) { return GetTemporary(width, height, depthBuffer, RenderTextureFormat.Default); }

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
        public Material material { get; set; }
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

        public bool isSupported { get { return true; } }

        public int maximumLOD { get; set; }

    }
}
