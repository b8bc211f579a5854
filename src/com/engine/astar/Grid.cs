/*
 * Keeps a node for each Ground tile of a map, indexed [column, row], plus a per-tile block flag.
 * getNode returns null for tiles off the map, for blocked tiles and for tiles without Ground.
 */
using System;
using UnityEngine;
using com.game.scene;
namespace com.engine.astar
{
	public class Grid
	{
		private	Node startNode;
		private	Node endNode;
		public int tileRow;
		public int tileCol;
		private int type;
		protected Node[,] nodes;
		protected bool[,] applicationCheck;
		/// <summary>
		/// A straight step costs 1 and a diagonal step √2 ≈ 1.414.
		/// </summary>
		public static double STRAIGHT_COST = 1.0;
		public static double DIAG_COST = Math.Sqrt (2.0);
		
		public Grid (MapDataVo vo)
		{
			this.tileRow = vo.tileRow;
			this.tileCol = vo.tileCol;
			this.nodes = new Node[tileCol, tileRow];
			this.applicationCheck = new bool[tileCol, tileRow];
			for (int i = 0; i < vo.tileCol; i++)
				for (int j = 0; j < vo.tileRow; j++)
					if ((vo.tiles [i, j] & GridNodeVo.Ground) == GridNodeVo.Ground) {
						this.nodes [i, j] = new Node (i, j);
					}
		}

		public void setApplicationCheck (int x, int y, bool value)
		{
			if (x >= 0 && x < tileCol
				&& y >= 0 && y < tileRow) {
				this.applicationCheck [x, y] = value;
			}

		}

		public Node getNode (int x, int y)
		{
			if (x >= 0 && x < tileCol
				&& y >= 0 && y < tileRow) {
				
				// A set flag hides the node without removing it.
				if (this.applicationCheck [x, y]) {
					return null; 
				}
				return this.nodes [x, y];
			}
			return null;

		}
	}
}
