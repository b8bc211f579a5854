namespace EpPathFinding
{
    /// <summary>
    /// The project's own: how the search estimates the distance left to the end.
    /// </summary>
    public enum HeuristicMode
    {
        MANHATTAN,
        EUCLIDEAN,
    }
}
