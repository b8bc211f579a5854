namespace EpPathFinding
{
    /// <summary>
    /// The project's own: a cell of a grid with its walkability and the state one search keeps on it
    /// (cost from the start, estimate to the end, the jump point it was reached from).
    /// </summary>
    public class Node
    {
        public int x;
        public int y;
        public bool walkable;

        public float costFromStart;
        public float estimateToEnd;
        public float total;
        public bool opened;
        public bool closed;
        public Node parent;

        public Node(int iX, int iY, bool iWalkable)
        {
            x = iX;
            y = iY;
            walkable = iWalkable;
        }

        /// <summary>
        /// Forgets the state of the last search; walkability stays.
        /// </summary>
        public void Reset()
        {
            costFromStart = 0;
            estimateToEnd = 0;
            total = 0;
            opened = false;
            closed = false;
            parent = null;
        }
    }
}
