namespace EpPathFinding
{
    /// <summary>
    /// The project's own: the bounds of a grid, both ends included.
    /// </summary>
    public struct GridRect
    {
        public int minX;
        public int minY;
        public int maxX;
        public int maxY;

        public GridRect(int iMinX, int iMinY, int iMaxX, int iMaxY)
        {
            minX = iMinX;
            minY = iMinY;
            maxX = iMaxX;
            maxY = iMaxY;
        }
    }
}
