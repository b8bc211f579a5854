// Engine stand-in (plain stand-in for Unity): layer mask value type and the project's layer names.
namespace UnityEngine
{
    public struct LayerMask
    {
        // Unity's built-in layers, then the project's own layers from index 8 up.
        static readonly string[] names = { "Default", "TransparentFX", "Ignore Raycast", null, "Water", "UI", null, null, "NGUI", "Wall" };

        int mMask;

        public int value { get { return mMask; } set { mMask = value; } }

        public static implicit operator int(LayerMask m) => m.mMask;
        public static implicit operator LayerMask(int i) => new LayerMask { mMask = i };

        public static int NameToLayer(string layerName) => layerName == null ? -1 : System.Array.IndexOf(names, layerName);
        public static string LayerToName(int layer) => layer >= 0 && layer < names.Length ? names[layer] ?? "" : "";
        public static int GetMask(params string[] layerNames)
        {
            int m = 0;
            foreach (string n in layerNames) { int l = NameToLayer(n); if (l >= 0) m |= 1 << l; }
            return m;
        }
    }
}
