namespace com.game.scene
{
    /// <summary>
    /// The project's own: the type of a map (its type in scene.xml). The code only casts the type
    /// numbers Lua passes to SceneParser.LoadMap and compares them, so no value is named here.
    /// </summary>
    public enum SCENES
    {
    }
}
