namespace EpPathFinding
{
    /// <summary>
    /// The project's own: what one jump point search works on: the grid, the start and end cells,
    /// whether the end may be an unwalkable cell, how diagonal steps may pass corners (handed to
    /// BaseGrid.GetNeighbors) and the distance estimate.
    /// </summary>
    public class JumpPointParam
    {
        public BaseGrid SearchGrid;
        public bool AllowEndNodeUnWalkable;
        public bool CrossCorner;
        public bool CrossAdjacentPoint;
        public HeuristicMode Heuristic;
        public GridPos StartPos;
        public GridPos EndPos;

        public JumpPointParam(BaseGrid iGrid, bool iAllowEndNodeUnWalkable, bool iCrossCorner, bool iCrossAdjacentPoint, HeuristicMode iMode)
        {
            SearchGrid = iGrid;
            AllowEndNodeUnWalkable = iAllowEndNodeUnWalkable;
            CrossCorner = iCrossCorner;
            CrossAdjacentPoint = iCrossAdjacentPoint;
            Heuristic = iMode;
        }

        public void SetHeuristic(HeuristicMode iMode)
        {
            Heuristic = iMode;
        }

        /// <summary>
        /// Sets the cells of the next search and clears what the last one left on the grid.
        /// </summary>
        public void Reset(GridPos iStartPos, GridPos iEndPos)
        {
            StartPos = iStartPos;
            EndPos = iEndPos;
            SearchGrid.Reset();
        }
    }
}
