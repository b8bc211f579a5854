/*
 * A search node for one tile: its column and row, the f, g and h costs, and a parent reference.
 */
using System.Collections.Generic;
using UnityEngine;
namespace com.engine.astar
{
	
	public   class Node
	{
		public int x;
		public int y;
		public Vector2 pt;
		public float f;
		public float g;
		public float h;
		public Node parent;
		public bool walkable = true;
		public int version = 1;         
		public List<Node> links = new List<Node>();
		public bool initLink = false;
		
		public Node (int x, int y)
		{
			this.x = x;
			this.y = y;
			this.pt = new Vector2 (x, y);
		}
	}
}
