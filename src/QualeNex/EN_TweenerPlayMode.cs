namespace QualeNex
{
    /// <summary>
    /// How BaseTweener goes on once the progress reaches its end.
    /// </summary>
    public enum EN_TweenerPlayMode
    {
        Once,
        Loop,
        PingPong,
        LimitNumberLoop,
        LimitNumberPingPong,
    }
}
