// Engine stand-in (plain stand-in for Unity): layer mask value type and the project's layer names.
namespace UnityEngine
{
    public struct LayerMask
    {
        // Unity's built-in layers, then the project's own layers from index 8 up.
        static readonly string[] names = { "Default", "TransparentFX", "Ignore Raycast", null, "Water", "UI", null, null, "NGUI", "Wall" };

        public static int NameToLayer(string layerName) => layerName == null ? -1 : System.Array.IndexOf(names, layerName);
    }
}
