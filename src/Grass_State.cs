/// <summary>
/// The grass state reported to Lua through Util.SetGrassState; standing grass is not reported.
/// </summary>
public enum Grass_State
{
    FALLDOWN = 1
}
