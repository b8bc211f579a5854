using System;
using System.Collections.Generic;

namespace EpPathFinding
{
    /// <summary>
    /// The project's own jump point search (A* that only opens the cells where a straight or
    /// diagonal run must turn). Diagonal steps may pass between two blocked cells, as JPS.cs sets
    /// the search up (CrossCorner and CrossAdjacentPoint), and the pruning rules here are those of
    /// that movement. Costs are straight-line lengths between jump points.
    /// </summary>
    public static class JumpPointFinder
    {
        /// <summary>
        /// The jump points from the start to the end, start and end included; empty when the end
        /// cannot be reached. An unwalkable end counts as walkable while AllowEndNodeUnWalkable.
        /// </summary>
        public static List<GridPos> FindPath(JumpPointParam iParam)
        {
            BaseGrid grid = iParam.SearchGrid;
            GridPos end = iParam.EndPos;
            bool endBlocked = !grid.IsWalkableAt(end);
            if (endBlocked && (!iParam.AllowEndNodeUnWalkable || !grid.SetWalkableAt(end, true)))
            {
                return new List<GridPos>();
            }
            try
            {
                return Search(iParam);
            }
            finally
            {
                if (endBlocked)
                {
                    grid.SetWalkableAt(end, false);
                }
            }
        }

        private static List<GridPos> Search(JumpPointParam iParam)
        {
            BaseGrid grid = iParam.SearchGrid;
            Node start = grid.GetNodeAt(iParam.StartPos);
            Node end = grid.GetNodeAt(iParam.EndPos);
            List<GridPos> path = new List<GridPos>();
            if (start == null)
            {
                return path;
            }
            // Entries whose node was reached more cheaply later are left in and skipped once closed.
            PriorityQueue<Node, float> open = new PriorityQueue<Node, float>();
            start.opened = true;
            open.Enqueue(start, 0);
            while (open.Count > 0)
            {
                Node node = open.Dequeue();
                if (node.closed)
                {
                    continue;
                }
                node.closed = true;
                if (node == end)
                {
                    for (Node n = node; n != null; n = n.parent)
                    {
                        path.Add(new GridPos(n.x, n.y));
                    }
                    path.Reverse();
                    return path;
                }
                foreach (GridPos next in Neighbours(iParam, node))
                {
                    GridPos jumpPos;
                    if (!Jump(grid, next.x, next.y, node.x, node.y, iParam.EndPos, out jumpPos))
                    {
                        continue;
                    }
                    Node jumpNode = grid.GetNodeAt(jumpPos);
                    if (jumpNode.closed)
                    {
                        continue;
                    }
                    int dx = Math.Abs(jumpPos.x - node.x);
                    int dy = Math.Abs(jumpPos.y - node.y);
                    float cost = node.costFromStart + (float)Math.Sqrt(dx * dx + dy * dy);
                    if (!jumpNode.opened || cost < jumpNode.costFromStart)
                    {
                        jumpNode.costFromStart = cost;
                        jumpNode.estimateToEnd = Estimate(iParam.Heuristic, Math.Abs(jumpPos.x - end.x), Math.Abs(jumpPos.y - end.y));
                        jumpNode.total = cost + jumpNode.estimateToEnd;
                        jumpNode.parent = node;
                        jumpNode.opened = true;
                        open.Enqueue(jumpNode, jumpNode.total);
                    }
                }
            }
            return path;
        }

        private static float Estimate(HeuristicMode iMode, int iDx, int iDy)
        {
            if (iMode == HeuristicMode.EUCLIDEAN)
            {
                return (float)Math.Sqrt(iDx * iDx + iDy * iDy);
            }
            return iDx + iDy;
        }

        /// <summary>
        /// The start looks every way; any other node only onward from the direction it was reached
        /// in, plus the cells a blocked side forces it to look at.
        /// </summary>
        private static List<GridPos> Neighbours(JumpPointParam iParam, Node iNode)
        {
            BaseGrid grid = iParam.SearchGrid;
            List<GridPos> result = new List<GridPos>();
            if (iNode.parent == null)
            {
                foreach (Node n in grid.GetNeighbors(iNode, iParam.CrossCorner, iParam.CrossAdjacentPoint))
                {
                    result.Add(new GridPos(n.x, n.y));
                }
                return result;
            }
            int x = iNode.x, y = iNode.y;
            int dx = Math.Sign(x - iNode.parent.x);
            int dy = Math.Sign(y - iNode.parent.y);
            if (dx != 0 && dy != 0)
            {
                AddIfWalkable(grid, result, x, y + dy);
                AddIfWalkable(grid, result, x + dx, y);
                AddIfWalkable(grid, result, x + dx, y + dy);
                if (!grid.IsWalkableAt(x - dx, y))
                {
                    AddIfWalkable(grid, result, x - dx, y + dy);
                }
                if (!grid.IsWalkableAt(x, y - dy))
                {
                    AddIfWalkable(grid, result, x + dx, y - dy);
                }
            }
            else if (dx != 0)
            {
                AddIfWalkable(grid, result, x + dx, y);
                if (!grid.IsWalkableAt(x, y + 1))
                {
                    AddIfWalkable(grid, result, x + dx, y + 1);
                }
                if (!grid.IsWalkableAt(x, y - 1))
                {
                    AddIfWalkable(grid, result, x + dx, y - 1);
                }
            }
            else
            {
                AddIfWalkable(grid, result, x, y + dy);
                if (!grid.IsWalkableAt(x + 1, y))
                {
                    AddIfWalkable(grid, result, x + 1, y + dy);
                }
                if (!grid.IsWalkableAt(x - 1, y))
                {
                    AddIfWalkable(grid, result, x - 1, y + dy);
                }
            }
            return result;
        }

        private static void AddIfWalkable(BaseGrid iGrid, List<GridPos> iList, int iX, int iY)
        {
            if (iGrid.IsWalkableAt(iX, iY))
            {
                iList.Add(new GridPos(iX, iY));
            }
        }

        /// <summary>
        /// Runs from (iX, iY) away from (iFromX, iFromY) until it finds the end or a cell with a
        /// forced neighbour (a diagonal run also stops where a straight run off it would), or
        /// leaves the walkable cells (false).
        /// </summary>
        private static bool Jump(BaseGrid iGrid, int iX, int iY, int iFromX, int iFromY, GridPos iEnd, out GridPos oJump)
        {
            int dx = Math.Sign(iX - iFromX);
            int dy = Math.Sign(iY - iFromY);
            int x = iX, y = iY;
            oJump = new GridPos(x, y);
            while (iGrid.IsWalkableAt(x, y))
            {
                oJump = new GridPos(x, y);
                if (x == iEnd.x && y == iEnd.y)
                {
                    return true;
                }
                GridPos unused;
                if (dx != 0 && dy != 0)
                {
                    if ((iGrid.IsWalkableAt(x - dx, y + dy) && !iGrid.IsWalkableAt(x - dx, y))
                        || (iGrid.IsWalkableAt(x + dx, y - dy) && !iGrid.IsWalkableAt(x, y - dy)))
                    {
                        return true;
                    }
                    if (Jump(iGrid, x + dx, y, x, y, iEnd, out unused) || Jump(iGrid, x, y + dy, x, y, iEnd, out unused))
                    {
                        return true;
                    }
                }
                else if (dx != 0)
                {
                    if ((iGrid.IsWalkableAt(x + dx, y + 1) && !iGrid.IsWalkableAt(x, y + 1))
                        || (iGrid.IsWalkableAt(x + dx, y - 1) && !iGrid.IsWalkableAt(x, y - 1)))
                    {
                        return true;
                    }
                }
                else
                {
                    if ((iGrid.IsWalkableAt(x + 1, y + dy) && !iGrid.IsWalkableAt(x + 1, y))
                        || (iGrid.IsWalkableAt(x - 1, y + dy) && !iGrid.IsWalkableAt(x - 1, y)))
                    {
                        return true;
                    }
                }
                x += dx;
                y += dy;
            }
            return false;
        }
    }
}
