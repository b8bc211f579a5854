/// <summary>
/// The item category ItemTag marks an object with.
/// </summary>
public enum ItemType
{
    PROP
}
