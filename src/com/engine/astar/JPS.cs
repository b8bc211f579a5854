/*
 * Wraps a jump point search over a StaticGrid built from the map's Ground bits. Init must run
 * before FindPath or the walkability calls, and again for each new map.
 */
using System.Collections.Generic;
using EpPathFinding;
using com.game.scene;
namespace com.engine.astar
{
	public class JPS
	{

		private JumpPointParam jpParam;

		private BaseGrid searchGrid;
				
		public JPS ()
		{
			
			
		}

		public void Init (MapDataVo vo)
		{
			bool[][] walkMap = new bool[vo.tileCol][];
			for (int i = 0; i < vo.tileCol; i++) {
				walkMap [i] = new bool[vo.tileRow];
				for (int j = 0; j < vo.tileRow; j++) {
					if ((vo.tiles [i, j] & GridNodeVo.Ground) == GridNodeVo.Ground) {
						walkMap [i] [j] = true;
					}
				}
			}

			searchGrid = new StaticGrid (vo.tileCol, vo.tileRow, walkMap);
			// Manhattan immediately replaces the Euclidean heuristic given to the constructor.
			jpParam = new JumpPointParam (searchGrid, true, true, true, HeuristicMode.EUCLIDEAN);
			jpParam.SetHeuristic (HeuristicMode.MANHATTAN);
		}



		public List<GridPos> FindPath (GridPos startPos, GridPos endPos)
		{
			// Each search reuses the same parameters and grid, so walkability edits last across
			// searches.
			jpParam.Reset (startPos, endPos);
			return JumpPointFinder.FindPath (jpParam);
		}
	


		public void setTileWalkable (int x, int y, bool iWalkable)
		{
			searchGrid.SetWalkableAt (x, y, iWalkable);
		}

		public bool getTileWalkable (int x, int y)
		{
			return searchGrid.IsWalkableAt (x, y);
		}






	}
}
