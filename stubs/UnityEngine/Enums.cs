// Engine stand-in (plain stand-in for Unity): the engine's enums and constants that the scripts name (values as Unity numbers them).
namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXEditor = 0, WindowsEditor = 7, Android = 11
    }

    public enum Space { World = 0, Self = 1 }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public enum FullScreenMovieScalingMode { None = 0, AspectFit = 1, AspectFill = 2, Fill = 3 }

    public enum AnimationCullingType { AlwaysAnimate = 0, BasedOnRenderers = 1 }

    public enum FontStyle { Normal = 0, Bold = 1, Italic = 2, BoldAndItalic = 3 }

    public enum TextureFormat { RGB24 = 3, ARGB32 = 5, RGBAHalf = 17 }

    public enum RenderTextureFormat { ARGBHalf = 2, Default = 7 }

    public enum RigidbodyConstraints { FreezePosition = 14 }

    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        Delete = 127,
        UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276,
        Mouse0 = 323, Mouse1 = 324, Mouse2 = 325
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single = 0, Additive = 1 }
}

namespace UnityEngine.Rendering
{
    public enum AmbientMode { Skybox = 0, Trilight = 1, Flat = 3, Custom = 4 }

    public enum DefaultReflectionMode { Skybox = 0, Custom = 1 }

    // Spherical-harmonics lighting probe: kept and handed on, never evaluated (lighting is not done).
    public struct SphericalHarmonicsL2
    {
    }
}
