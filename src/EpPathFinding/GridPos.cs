using UnityEngine;

namespace EpPathFinding
{
    /// <summary>
    /// The project's own: a cell of the grid by column (x) and row (y).
    /// </summary>
    public struct GridPos
    {
        public int x;
        public int y;

        public GridPos(int iX, int iY)
        {
            x = iX;
            y = iY;
        }

        /// <summary>
        /// Moves this position and hands back the moved value, so a caller can reuse one variable.
        /// </summary>
        public GridPos Set(int iX, int iY)
        {
            x = iX;
            y = iY;
            return this;
        }

        public Vector2 ToV2()
        {
            return new Vector2(x, y);
        }
    }
}
