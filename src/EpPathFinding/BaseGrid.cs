using System.Collections.Generic;
namespace EpPathFinding
{
    /// <summary>
    /// define a grid used for pathfinder
    /// </summary>
    public abstract class BaseGrid
    {
        protected GridRect m_gridRect;

        /// <summary>
        /// Get grid's rect
        /// </summary>
        public GridRect gridRect
        {
            get { return m_gridRect; } 
        }

        /// <summary>
        /// The total width of the grid
        /// </summary>
        public abstract int width
        { 
            get;
            protected set;
        }

        /// <summary>
        /// The total height of the grid.
        /// </summary>
        public abstract int height
        {
            get;
            protected set;
        }

        /// <summary>
        /// Get node at (iX, iY)
        /// </summary>
        public abstract Node GetNodeAt(int iX, int iY);

        /// <summary>
        /// Returns is Node in (iX, iY) walkable
        /// </summary>
        public abstract bool IsWalkableAt(int iX, int iY);

        /// <summary>
        /// set whether node is walkable or not
        /// </summary>
        public abstract bool SetWalkableAt(int iX, int iY, bool iWalkable);

        /// <summary>
        /// Get node at (iPos)
        /// </summary>
        public abstract Node GetNodeAt(GridPos iPos);

        /// <summary>
        /// Returns is Node at (iPos) walkable
        /// </summary>
        public abstract bool IsWalkableAt(GridPos iPos);

        /// <summary>
        /// set whether node is walkable or not
        /// </summary>
        public abstract bool SetWalkableAt(GridPos iPos, bool iWalkable);

        /// <summary>
        /// Reset the grid's state all node to null
        /// </summary>
        public abstract void Reset();

        /// <summary>
        /// Clone a new grid from old one
        /// </summary>
        public abstract BaseGrid Clone();

        public BaseGrid()
        {
        }

        /// <summary>
        /// Get neighbors of special node
        /// </summary>
        public List<Node> GetNeighbors(Node iNode, bool iCrossCorners, bool iCrossAdjacentPoint)
        {
            // ooo
            // oxo
            // ooo
            int x = iNode.x,
                y = iNode.y;
            // Straight neighbours are added first, clockwise from up, then diagonals, clockwise
            // from upper-left.
            List<Node> neighbors = new List<Node>();
            // sN records that straight neighbour N is walkable; dN allows the diagonal between
            // sN-1 and sN (d0 sits between left and up).
            bool s0 = false,
                 d0 = false,
                 s1 = false,
                 d1 = false,
                 s2 = false,
                 d2 = false,
                 s3 = false,
                 d3 = false;

            // One GridPos is reused for every probe, so each GetNodeAt reads the position from the
            // Set just before it. Probes may fall one cell outside the grid, so IsWalkableAt must
            // return false there.
            GridPos tGPos = new GridPos();

            // ↑
            if (IsWalkableAt(tGPos.Set(x, y - 1)))
            {
                neighbors.Add(GetNodeAt(tGPos));
                s0 = true;
            }
            // →
            if (IsWalkableAt(tGPos.Set(x + 1, y)))
            {
                neighbors.Add(GetNodeAt(tGPos));
                s1 = true;
            }
            // ↓
            if (IsWalkableAt(tGPos.Set(x, y + 1)))
            {
                neighbors.Add(GetNodeAt(tGPos));
                s2 = true;
            }
            // ←
            if (IsWalkableAt(tGPos.Set(x - 1, y)))
            {
                neighbors.Add(GetNodeAt(tGPos));
                s3 = true;
            }

            // Both flags set: every diagonal is tried, even when both straight tiles beside it are
            // blocked.
            if (iCrossCorners && iCrossAdjacentPoint)
            {
                d0 = true;
                d1 = true;
                d2 = true;
                d3 = true;
            }
            else if (iCrossCorners)
            {
                // Corners only: a diagonal needs at least one of its two straight tiles walkable,
                // e.g. the upper-right one needs up or right.
                d0 = s3 || s0;
                d1 = s0 || s1;
                d2 = s1 || s2;
                d3 = s2 || s3;
            }
            else
            {
                // Also taken when only iCrossAdjacentPoint is set: both straight tiles must be
                // walkable, so the path never touches a blocked corner.
                d0 = s3 && s0;
                d1 = s0 && s1;
                d2 = s1 && s2;
                d3 = s2 && s3;
            }

            // ↖
            if (d0 && IsWalkableAt(tGPos.Set(x - 1, y - 1)))
            {
                neighbors.Add(GetNodeAt(tGPos));
            }
            // ↗
            if (d1 && IsWalkableAt(tGPos.Set(x + 1, y - 1)))
            {
                neighbors.Add(GetNodeAt(tGPos));
            }
            // ↘
            if (d2 && IsWalkableAt(tGPos.Set(x + 1, y + 1)))
            {
                neighbors.Add(GetNodeAt(tGPos));
            }
            // ↙
            if (d3 && IsWalkableAt(tGPos.Set(x - 1, y + 1)))
            {
                neighbors.Add(GetNodeAt(tGPos));
            }
            return neighbors;
        }
    }
}
