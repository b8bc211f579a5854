/// <summary>
/// Scene types compared with SceneParser._curType, which Lua sets on a scene switch (0 until then).
/// </summary>
public static class SceneType
{
    public const int PKScene = 2;
    public const int GrabMatScene = 3;
}
