namespace com.engine.action
{
    /// <summary>
    /// How a replacement rule of the action data compares the state value with its own value.
    /// </summary>
    public enum EqualsType
    {
        Equals,
        Less,
        Greater,
        NotEqual,
    }
}
