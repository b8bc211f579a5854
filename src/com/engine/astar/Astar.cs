/*
 * Finds paths on a walkable-cell grid with A* over eight neighbours, then can shorten the result
 * by line-of-sight checks. Init must run first, because every search reads the Grid it builds.
 * FindPath first calls reset, which clears the per-search state. It then snaps the start and end
 * to nearby walkable nodes and expands the cheapest node from a binary min-heap of node ids. Each
 * node's data sits in parallel lists indexed by its id, and nodeList maps y, then x, to its open,
 * id and closed entries. getPath follows the father ids back from the end node and either returns
 * that cell chain or a thinned version of it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace com.engine.astar {
	public class Astar {
		/// <summary>
		/// Keys into the innermost nodeList dictionary.
		/// </summary>
		private const int NODE_OPEN = 0;
		private const int NODE_ID = 1;
		private const int NODE_CLOSE = 2;
		/// <summary>
		/// Step costs scaled by 10, so a diagonal step of 14 stays an integer close to 10 times the
		/// square root of two.
		/// </summary>
		private const int COST_STRAIGHT = 10;
		private const int COST_DIAGONAL = 14;

		private Grid grid;                      // 網格
		private Node endNode;
		private Node startNode;
		/// <summary>
		/// Count of trailing path points that the optimiser leaves out of its line-of-sight scan.
		/// </summary>
		private int cut;                        // 割掉多少路徑

		/// <summary>
		/// Last id handed out; openNode increments it first, so ids start at 0 and match positions
		/// in xList, yList, fatherList, costList and scoreList.
		/// </summary>
		private int openId = -1;                // 開啟的節點ID編號
		private List<int> openList;             // 開啟的節點列表
		/// <summary>
		/// Number of live heap entries; heap positions run from 1 to openCount and map to
		/// openList[position - 1].
		/// </summary>
		private int openCount;
		private Dictionary<int, Dictionary<int, Dictionary<int, int>>> nodeList; // 節點列表 [y座標][x座標][ 0 (open): 是否開啟 1(id): 節點ID編號 2: 是否關閉]
		private List<int> xList;                // 節點列表 x座標
		private List<int> yList;                // 節點列表 y座標
		private List<int> fatherList;           // 節點列表 父節點的ID編號
		private List<int> costList;             // 節點列表 到這裡的成本值
		private List<int> scoreList;            // 節點列表 評估分數

		public Astar() {
			nodeList = new Dictionary<int, Dictionary<int, Dictionary<int, int>>>();
			xList = new List<int>();
			yList = new List<int>();
			fatherList = new List<int>();
			costList = new List<int>();
			scoreList = new List<int>();
			openList = new List<int>();
		}

		/**
		 * 加入地圖數據
		 */
		public void Init(MapDataVo vo) {
			reset();
			grid = new Grid(vo);
		}

		/**
		 * 尋找路徑
		 */
		public List<Vector2> FindPath(Vector2 start, Vector2 end, int cut = 2, bool pathOptimize = true) {
			reset();
			// Start and end are moved to the nearest walkable node within 20 rings; if none is
			// found, no path is returned.
			startNode = checkNode(start, 20);
			endNode = checkNode(end, 20);
			if (startNode == null || endNode == null) {
				return null;
			}
			this.cut = cut;
			// The start node gets id 0 and father 0, which is itself; getPath stops on
			// coordinates, not on the father link.
			openNode(startNode.y, startNode.x, 0, 0, 0);
			int currId;
			int currX;
			int currY;
			List<Node> aroundList;
			int endX = endNode.x;
			int endY = endNode.y;
			while (openCount > 0) {
				// The heap root is the open node with the lowest f score.
				currId = openList[0];
				currX = xList[currId];
				currY = yList[currId];
				closeNode(currY, currX);
				if (currX == endX && currY == endY) {
					return getPath(startNode.x, startNode.y, currId, pathOptimize);
				}
				aroundList = getArounds(currX, currY);
				foreach (Node nextNode in aroundList) {
					// g adds 10 when the neighbour shares a row or column with the current node,
					// otherwise 14.
					int gScore = costList[currId] + (((nextNode.x == currX) || (nextNode.y == currY)) ? COST_STRAIGHT : COST_DIAGONAL);
					// h is Manhattan distance times 10. Example: from (0,0) towards an end at
					// (3,2), the step to (1,1) gives g = 14, h = (2 + 1) * 10 = 30, f = 44.
					int fScore = gScore + (Math.Abs(endX - nextNode.x) + Math.Abs(endY - nextNode.y)) * COST_STRAIGHT;
					if (isOpen(nextNode.y, nextNode.x)) {
						int checkingId = nodeList[nextNode.y][nextNode.x][NODE_ID];
						// A cheaper route to an already-open node replaces its cost, score and
						// father. Because its score only falls, a sift-up from its heap position
						// restores heap order.
						if (gScore < costList[checkingId]) {
							costList[checkingId] = gScore;
							scoreList[checkingId] = fScore;
							fatherList[checkingId] = currId;
							aheadNode(getIndex(checkingId));
						}
					} else {
						openNode(nextNode.y, nextNode.x, fScore, gScore, currId);
					}
				}
			}
			// The heap emptied without closing the end node, so the end is unreachable.
			return null;
		}
		/*
		 * 取得路徑
		 * @param	startX 路徑開始點 x座標
		 * @param	startY 路徑開始點 y座標
		 * @param	currId 當前要處理的NODE_ID
		 */
		private List<Vector2> getPath(int startX, int startY, int currId, bool pathOptimize) {
			List<Vector2> pathList = new List<Vector2>();
			int currX = xList[currId];
			int currY = yList[currId];
			pathList.Add(grid.getNode(currX, currY).pt);
			// Walks father ids from the end back to the start coordinates, inserting at the front
			// so the list runs start to end.
			while (currX != startX || currY != startY) {
				currId = fatherList[currId];
				currX = xList[currId];
				currY = yList[currId];
				pathList.Insert(0, grid.getNode(currX, currY).pt);
			}

			if (pathOptimize) {
				List<Vector2> path = new List<Vector2>();
				path.Add(startNode.pt);
				int checkStartX = startNode.x;
				int checkStartY = startNode.y;
				int pointIndex = 0;
				int len = pathList.Count;
				// Example: 10 points with cut 2 leaves len 8, so the last two points are never
				// picked. A path of 3 or fewer points with cut 2 is scanned in full.
				if (len > cut + 1)
					len -= cut;
				bool isEndPoint = false;
				// From the current anchor, the scan tests points from the farthest one back
				// towards the anchor. It takes the first point in clear sight, or the next point
				// along if nothing nearer is clear. Setting i = len restarts the scan from the new
				// anchor at len - 1.
				for (int i = len - 1; i > pointIndex; --i) {
					if (pathCheck(checkStartX, checkStartY, (int)pathList[i].x, (int)pathList[i].y) || i == (pointIndex + 1)) {
						path.Add(pathList[i]);
						if (i == len - 1) {
							isEndPoint = true;
							break;
						}
						checkStartX = (int)pathList[i].x;
						checkStartY = (int)pathList[i].y;
						pointIndex = i;
						i = len;
					}
				}
				// The end node is appended unless the scan already reached index len - 1.
				if (!isEndPoint)
					path.Add(endNode.pt);
				// Drops the start point, so the returned path begins with the first move.
				if (path.Count > 1)
					path.RemoveAt(0);
				return path;
			} else {
				return pathList;
			}

		}

		/// <summary>
		/// Samples the straight segment in steps of 0.2 cells from the first point. It fails as
		/// soon as a sample lands on a cell with no grid node. The length is truncated to an int,
		/// so segments shorter than one cell are not sampled and return true.
		/// </summary>
		public bool checkCanGo(float x1, float y1, float x2, float y2) {
			float unitG = 1;//Grid.gridSize
			float addx = x2 - x1;
			float addy = y2 - y1;
			int length = (int)Math.Sqrt((y2 - y1) * (y2 - y1) + (x2 - x1) * (x2 - x1));
			float lenChk = 0;
			float step = unitG / 5;
			while ((lenChk += step) <= length) {
				float f = lenChk / length;
				float y = f * addy + y1;
				float x = f * addx + x1;
				if ((addx > 0 && x > x2) || (addx < 0 && x < x2)) {
					x = x2;
				}
				if ((addy > 0 && y > y2) || (addy < 0 && y < y2))
					y = y2;
				if (grid.getNode((int)(x / unitG), (int)(y / unitG)) == null)
					return false;
			}
			return true;
		}

		/// <summary>
		/// Like checkCanGo, but between cell centres in half-cell steps. Example: (0,0) to (3,4)
		/// runs from (0.5,0.5) to (3.5,4.5) with length 5, so 10 samples are taken. The same cell
		/// gives length 0 and returns true.
		/// </summary>
		private bool pathCheck(float fx1, float fy1, float fx2, float fy2) {
			float unitG = 1;//Grid.gridSize
			float step1 = unitG / 2;
			float x1 = fx1 * unitG + step1;
			float y1 = fy1 * unitG + step1;
			float x2 = fx2 * unitG + step1;
			float y2 = fy2 * unitG + step1;
			float addx = x2 - x1;
			float addy = y2 - y1;
			int length = (int)Math.Sqrt((y2 - y1) * (y2 - y1) + (x2 - x1) * (x2 - x1));
			float lenChk = 0;
			float step = step1;
			while ((lenChk += step) <= length) {
				float f = lenChk / length;
				float y = f * addy + y1;
				float x = f * addx + x1;
				if ((addx > 0 && x > x2) || (addx < 0 && x < x2)) {
					x = x2;
				}
				if ((addy > 0 && y > y2) || (addy < 0 && y < y2))
					y = y2;
				if (grid.getNode((int)(x / unitG), (int)(y / unitG)) == null)
					return false;
			}
			return true;
		}

		private int getIndex(int checkingId) {
			// Converts a node id into its 1-based heap position by a linear search.
			return (openList.IndexOf(checkingId) + 1);
		}

		/**
		 * 设置战斗中动态节点
		 */
		public void setTileWalkable(int x, int y, bool value) {
			// The grid flag is set to the opposite of value.
			grid.setApplicationCheck(x, y, !value);
		}

		/**
		 * 取得战斗中动态节点
		 */
		public bool getTileWalkable(int x, int y) {
			return (grid.getNode(x, y) == null) ? false : true;
		}

		/// <summary>
		/// Callers pass x as row and y as column. Diagonal neighbours are only added when at least
		/// one of their two adjacent orthogonal neighbours exists. Closed nodes are left out, while
		/// open ones are returned so FindPath can relax them.
		/// </summary>
		private List<Node> getArounds(int row, int column) {
			List<Node> aroundList = new List<Node>();
			Node checkingNode;
			int iPlusColumn = column + 1;
			int iRow = row;
			checkingNode = grid.getNode(iRow, iPlusColumn); // right
			bool R = (checkingNode != null);
			if (R && !isClosed(iPlusColumn, iRow))
				aroundList.Add(checkingNode);

			iPlusColumn = column - 1;
			iRow = row;
			checkingNode = grid.getNode(iRow, iPlusColumn); // left
			bool L = (checkingNode != null);
			if (L && !isClosed(iPlusColumn, iRow))
				aroundList.Add(checkingNode);

			iPlusColumn = column;
			iRow = row + 1;
			checkingNode = grid.getNode(iRow, iPlusColumn); // up
			bool U = (checkingNode != null);
			if (U && !isClosed(iPlusColumn, iRow))
				aroundList.Add(checkingNode);

			iPlusColumn = column;
			iRow = row - 1;
			checkingNode = grid.getNode(iRow, iPlusColumn); // down
			bool D = (checkingNode != null);
			if (D && !isClosed(iPlusColumn, iRow))
				aroundList.Add(checkingNode);

			iPlusColumn = column + 1;
			iRow = row + 1;
			if (R || U) {
				if (!isClosed(iPlusColumn, iRow)) {
					checkingNode = grid.getNode(iRow, iPlusColumn); // upRight
					bool UR = (checkingNode != null);
					if (UR)
						aroundList.Add(checkingNode);
				}
			}
			iPlusColumn = column - 1;
			if (L || U) {
				if (!isClosed(iPlusColumn, iRow)) {
					checkingNode = grid.getNode(iRow, iPlusColumn); // upLeft
					bool UL = (checkingNode != null);
					if (UL)
						aroundList.Add(checkingNode);
				}
			}
			iRow = row - 1;
			if (L || D) {
				if (!isClosed(iPlusColumn, iRow)) {
					checkingNode = grid.getNode(iRow, iPlusColumn); // downLeft
					bool DL = (checkingNode != null);
					if (DL)
						aroundList.Add(checkingNode);
				}
			}
			iPlusColumn = column + 1;
			if (R || D) {
				if (!isClosed(iPlusColumn, iRow)) {
					checkingNode = grid.getNode(iRow, iPlusColumn); // downRight
					bool DR = (checkingNode != null);
					if (DR)
						aroundList.Add(checkingNode);
				}
			}
			return aroundList;
		}

		/** 确认是否关闭 */
		private bool isClosed(int row, int column) {
			if (!nodeList.ContainsKey(row)) {
				return false;
			}
			if (!nodeList[row].ContainsKey(column)) {
				return false;
			}
			// A node counts as closed only once closeNode has set its close entry to 1; unvisited
			// cells have no entry.
			return (nodeList[row][column].ContainsKey(NODE_CLOSE) && nodeList[row][column][NODE_CLOSE] == 1);
		}

		/** 确认是否开启 */
		private bool isOpen(int row, int column) {
			if (!nodeList.ContainsKey(row)) {
				return false;
			}
			if (!nodeList[row].ContainsKey(column)) {
				return false;
			}
			return (nodeList[row][column].ContainsKey(NODE_OPEN) && nodeList[row][column][NODE_OPEN] == 1);
		}

		/** 清除所有节点数据 */
		private void reset() {
			openId = -1;
			openCount = 0;
			xList.Clear();
			yList.Clear();
			nodeList.Clear();
			fatherList.Clear();
			costList.Clear();
			scoreList.Clear();
			openList.Clear();
		}

		/** 关闭节点 */
		private void closeNode(int row, int column) {
			// Pops the heap root. The last entry moves to the root and sinks down, and an empty
			// heap just clears the list.
			openCount--;
			nodeList[row][column][NODE_OPEN] = 0;
			nodeList[row][column][NODE_CLOSE] = 1;
			if (openCount <= 0) {
				openCount = 0;
				openList.Clear();
				return;
			}
			openList[0] = openList[openList.Count - 1];
			openList.RemoveAt(openList.Count - 1);
			backNode();
		}

		/** 回溯路径节点 */
		private void backNode() {
			// Sift-down from the root, swapping with the smaller child (positions 2i and 2i + 1)
			// until neither child scores lower.
			int parentId = 1;
			while (true) {
				int currentId = parentId;
				int rightChild = currentId << 1;           // 左子节点
				if (rightChild <= openCount) {             // 若左子节点存在
					if (getScore(parentId) > getScore(rightChild)) {
						parentId = rightChild;             // 替换评估节点
					}
					rightChild++;                          // 改向右子节点
					if (rightChild <= openCount && getScore(parentId) > getScore(rightChild)) {
						parentId = rightChild;             // 右子节点分数更小，替换评估节点
					}
				}
				if (currentId == parentId) {
					break;
				}
				int temp = openList[currentId - 1];
				openList[currentId - 1] = openList[parentId - 1];
				openList[parentId - 1] = temp;
			}
		}

		/** 开启节点 */
		private void openNode(int row, int column, int score, int cost, int fatherNode) {
			openId++;          // 开启计数
			openCount++;       // 节点计数
			openList.Add(openId);
			xList.Add(column);
			yList.Add(row);
			if (!nodeList.ContainsKey(row)) {
				nodeList.Add(row, new Dictionary<int, Dictionary<int, int>>());
			}

			// Any earlier entry for this cell is replaced. FindPath only calls this for cells that
			// are not open, and getArounds does not return closed ones.
			nodeList[row][column] = new Dictionary<int, int>();
			nodeList[row][column][NODE_OPEN] = 1;
			nodeList[row][column][NODE_ID] = openId;
			fatherList.Add(fatherNode);
			scoreList.Add(score);
			costList.Add(cost);
			// The new id sits at the last heap position and is sifted up.
			aheadNode(openCount);
		}

		/** 前进路径节点 */
		private void aheadNode(int index) {
			int currentId;
			int parentIndex;
			int score = getScore(index);
			while (index > 1) {
				// Example: position 5 has parent 2; a lower score swaps upwards until the root or
				// a parent that scores no more.
				parentIndex = index >> 1; //位元運算  若index = 3，則(3 >> 1)為 1
				if (score < getScore(parentIndex)) {
					currentId = openList[index - 1];
					openList[index - 1] = openList[parentIndex - 1];
					openList[parentIndex - 1] = currentId;
					index = parentIndex;
				} else {
					break;
				}
			}
		}

		/** 取得节点分数 */
		private int getScore(int index) {
			return scoreList[openList[index - 1]];
		}

		// =============================================================================
		/**
		 * 取得node的周圍節點
		 */
		public Node getArround(int x, int y) {
			// Returns a random walkable node from the nearest non-empty ring within 3 cells of
			// (x,y), or null.
			var p = new Vector2(x, y);
			for (int i = 1; i <= 3; i++) {
				var outline = getOutLine(p, i);
				if (outline.Count > 0) {
					int index = UnityEngine.Random.Range(0, outline.Count);
					return outline[index];
				}
			}
			return null;
		}

		public Node checkNode(Vector2 endPt, int cycle = int.MaxValue) {
			// The cell itself is returned when walkable; otherwise the first node of the nearest
			// non-empty ring up to cycle.
			Node n = grid.getNode((int)endPt.x, (int)endPt.y);
			if (n != null)
				return n;
			for (int i = 1; i <= cycle; i++) {
				var outline = getOutLine(endPt, i);
				if (outline.Count > 0)
					return outline[0];
			}
			return null;
		}

		private List<Node> getOutLine(Vector2 pt, int cycle = 1) {
			List<Node> outline = new List<Node>();
			// Scans the square of half-width cycle and keeps nodes whose x or y distance equals
			// cycle, which is the square ring. Nodes come out ordered by x, then y, so outline[0]
			// is the lowest-x, lowest-y one.
			for (int i = (int)(pt.x - cycle); i <= pt.x + cycle; i++) {
				for (int j = (int)(pt.y - cycle); j <= pt.y + cycle; j++) {
					Node n = grid.getNode(i, j);
					if (n != null) {
						int a = Math.Abs((int)(n.x - pt.x));
						int b = Math.Abs((int)(n.y - pt.y));
						if (a == cycle || b == cycle) {
							outline.Add(n);
						}
					}
				}
			}
			return outline;
		}
	}
}
