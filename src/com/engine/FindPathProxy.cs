/*
 * Converts between world positions and the tile grid of the current map, and answers movement
 * questions about it. SetMapData, called directly or through LoadMapData, stores the map data and
 * rebuilds the JPS search grid, and the conversion, bounds and search methods all read that stored
 * data. World points use x and z, and tiles are indexed [column, row]. Area queries read flag bits
 * from dataVO.tiles, while walkability edits made from meshes or box colliders change only the JPS
 * grid.
 */
using com.engine.astar;
using UnityEngine;
using System.Collections.Generic;
using System;
using LuaInterface;
using com.engine.massload;
using EpPathFinding;
using com.game.scene;

namespace com.engine
{
	public  class FindPathProxy
	{
		/// <summary>
		/// Null until SetMapData runs; only GetCeilValue checks for that.
		/// </summary>
		public MapDataVo dataVO;
		public FindPathProxy ()
		{
			jps = new JPS ();
		}
		private static FindPathProxy _instance;
		private JPS jps;

		public static FindPathProxy Instance{
			get {
				if (_instance == null) {
					_instance = new FindPathProxy ();
				}
				return _instance;
			}
		}

		public JPS JPS {
			get {
				return jps;
			}
		}

		/// <summary>
		/// Setting new data rebuilds the JPS grid from the Ground bits, which discards any
		/// walkability set earlier through SetGridWalkable or SetGridWalkableByBC.
		/// </summary>
		public void SetMapData (MapDataVo dataVO)
		{
			this.dataVO = dataVO;
			jps.Init (dataVO);
		}

		/// <summary>
		/// Returns an empty list when either end lies outside the map. Tiles are truncated to ints
		/// only after the bounds check, so a value like -0.3, which would truncate to 0, is
		/// rejected first. Returned points sit on each tile's low corner, because Tile2World
		/// multiplies the integer index back out.
		/// </summary>
		public List< Vector3>FindPathByWorldPos (Vector3 pos, Vector3 endPos)
		{
			Vector2 vct2 = World2Tile (new Vector2 (pos.x, pos.z));
			Vector2 endPosTile = World2Tile (new Vector2 (endPos.x, endPos.z));
			if (!isInMapBounds (vct2.y, vct2.x)
			    || !isInMapBounds (endPosTile.y, endPosTile.x)) {
				return new  List< Vector3>();
			}
			var startPos = new GridPos ((int)vct2.x, (int)vct2.y);
			var endGrid = new GridPos ((int)endPosTile.x, (int)endPosTile.y);
			List<GridPos> path = jps.FindPath (startPos, endGrid);

			List<Vector2> vct2List = new List<Vector2> ();
			foreach (var grid in path) {
				vct2List.Add (grid.ToV2());
			}

			return PathTileToWorld (vct2List);

		}

		/// <summary>
		/// Returns Vector3.zero when there is no path, including when either end is off the map.
		/// </summary>
		public Vector3 FindPathFirstPos (Vector3 pos, Vector3 endPos)
		{
			var result = FindPathByWorldPos (pos, endPos);
			if (result.Count > 0) {
				return result [0];
			}
			
			
			return Vector3.zero;
		}

		public List< Vector3> PathTileToWorld (List< Vector2> path2D)
		{
			List< Vector3> path3D = new List<Vector3> ();
			if (path2D == null) {
				return path3D;
			}
			for (int i = 0; i < path2D.Count; i++) {
				Vector2 vct2D = Tile2World (path2D [i]);
				path3D.Add (Tools.To3D (vct2D));
			}
			return path3D;
		}


		/// <summary>
		/// Gives fractional tiles. With offsetX 10 and TileUnit 0.64, world x 16.4 becomes 10.0 and
		/// 16.7 becomes about 10.47, and both are column 10 once truncated.
		/// </summary>
		public Vector2 World2Tile (Vector2 pos)
		{
			
			Vector2 result = new Vector2 (pos.x - dataVO.offsetX, pos.y - dataVO.offsetZ);
			result = result / dataVO.TileUnit;
			return result;
		}


		public Vector2 Tile2World (Vector2 pos)
		{
			pos *= dataVO.TileUnit;
			return new Vector2 (pos.x + dataVO.offsetX, pos.y + dataVO.offsetZ);
		}




		public bool isCanMoveByWorld (Vector2 pos, bool isWaterMode = false, bool isFly = false)
		{
			return isCanMoveByTile (World2Tile (pos), isWaterMode, isFly);
		}

		public Vector3 CurAvatarPos {
			set;
			get;
		}

		/// <summary>
		/// Evaluates as (walkable &amp;&amp; water bit equals isWaterMode) || isFly. Inside the map
		/// a flyer may use any tile, and everyone else gets false outside it.
		/// </summary>
		public bool isCanMoveByTile (Vector2 pos, bool isWaterMode = false, bool isFly = false)
		{
			if (isInMapBounds (pos.y, pos.x)) {
				return (jps.getTileWalkable ((int)pos.x, (int)pos.y) && (InWaterAreaByTile (pos) == isWaterMode) || isFly);
			}
			return false;

		}

		/// <summary>
		/// Takes the row first, which is the reverse of the tiles index order. It compares floats,
		/// so fractions just below zero fail.
		/// </summary>
		public bool isInMapBounds (float row, float col)
		{
			if (row < 0 || col < 0 || row >= dataVO.tileRow || col >= dataVO.tileCol) {
				return false;
			}
			return true;
		}



		
		/// <summary>
		/// The load callback deserializes the TextAsset, installs the data with SetMapData and runs
		/// the Lua callback, then unloads the text asset.
		/// </summary>
		public void LoadMapData (string mapId, LuaFunction callBack)
		{
			LoaderItem loader = LoaderItem.build (LoaderType.AssetBundle, 
				UrlHelp.GetMapDataUrl (mapId), (item) => {
				TextAsset text = item.asset as TextAsset;
				MapDataVo dataVO = MapDataVo.Deserialize (text.bytes);
				this.SetMapData (dataVO);
				if (callBack != null)
					callBack.Call ();
				Resources.UnloadAsset (text);

			}, null, false, true, null, false, 200);
			loader.loadSync = true;
			loader.loadAssetSync = true;
			MassLoader.Instance.Add (loader);
		}

		/// <summary>
		/// Returns the tile's raw flag bits for pos.x and pos.z; the result is 0 off the map or
		/// when no data has been set.
		/// </summary>
		public int GetCeilValue (Vector3 pos)
		{
			if (dataVO == null) {
				return 0;
			}
			Vector2 pos2D = new Vector2 (pos.x, pos.z);
			Vector2 vct2 = World2Tile (pos2D);
			if (isInMapBounds (vct2.y, vct2.x)) {
				return dataVO.tiles [(int)vct2.x, (int)vct2.y];
			}
			
			return 0;
		}

		/// <summary>
		/// Same lookup for a world (x, z) Vector2, masked by val; a nonzero result means at least
		/// one requested bit is set.
		/// </summary>
		public long CheckCeilValue (Vector2 pos, int val)
		{
			long value = 0;
			Vector2 vct2 = World2Tile (pos);
			if (isInMapBounds (vct2.y, vct2.x)) {
				value = dataVO.tiles [(int)vct2.x, (int)vct2.y];
			} else {
				value = 0;
			}
			
			return (value & val);
		}


		/// <summary>
		/// Bits are tested in a fixed order, so a tile with both the top and centre bits returns 1.
		/// </summary>
		public int IsInFishArea (Vector3 pos)
		{
			int value = GetCeilValue (pos);
			if ((value & GridNodeVo.FishAreaTop) != 0)
				return 1;
			
			if ((value & GridNodeVo.FishAreaBottom) != 0)
				return 2;
			
			if ((value & GridNodeVo.FishAreaLeft) != 0)
				return 3;
			
			if ((value & GridNodeVo.FishAreaRight) != 0)
				return 4;
			
			if ((value & GridNodeVo.FishAreaCenter) != 0)
				return 5;
			
			return 0;
		}

		public bool InWaterArea (Vector3 pos)
		{
			
			return ((GetCeilValue (pos) & GridNodeVo.Water) != 0);
			
		}

		public bool InPuddlesArea (Vector3 pos)
		{
			return ((GetCeilValue (pos) & GridNodeVo.Puddles) != 0);
		}
		
		public bool InMuddyArea (Vector3 pos)
		{
			return ((GetCeilValue (pos) & GridNodeVo.Muddy) != 0);
		}

		
		public bool InWaterAreaByTile (Vector2 pos)
		{
			
			return InWaterArea (Tools.To3D (Tile2World (pos)));
		}


		/// <summary>
		/// Scans toward higher rows, skipping the start tile, and moves pos to the first tile with
		/// the Ground bit while keeping pos.y. Otherwise, or when the start is off the map, it
		/// returns pos unchanged. Because Ground bits come from dataVO, tiles blocked later through
		/// setTileWalkable still count.
		/// </summary>
		public Vector3 FindTopWalkablePos (Vector3 pos, int around = 6)	// default 6: tiles 1-5 ahead, 3.2 units at TileUnit 0.64, a jump gap of 3 units (MoveControl)
		{
			Vector2 vct2 = World2Tile (new Vector2 (pos.x, pos.z));
			var colIndex = (int)vct2.x;
			var rowIndex = (int)vct2.y;
			if (!isInMapBounds (vct2.y, vct2.x)) {
				return pos;
			}
			//向上找值 - 以行为单位
			for (int i = rowIndex + 1; i < rowIndex + around; i ++) {
				//到达上边界時 终止本次循环
				if (i >= dataVO.tileRow) {
					break;
				}
				//柱形区域内的值
				if ((dataVO.tiles [colIndex, i] & GridNodeVo.Ground) != 0) {
					// 进入可行走区域時
					var temp = Tile2World (new Vector2 (colIndex, i));
					pos = new Vector3 (temp.x, pos.y, temp.y);
					break;
				}
			}
			return pos;
			
		}

		/// <summary>
		/// Same search toward lower rows.
		/// </summary>
		public Vector3 FindBottomWalkablePos (Vector3 pos, int around = 6)
		{
			Vector2 vct2 = World2Tile (new Vector2 (pos.x, pos.z));
			var colIndex = (int)vct2.x;
			var rowIndex = (int)vct2.y;
			if (!isInMapBounds (vct2.y, vct2.x)) {
				return pos;
			}
			//向下找值 - 以行为单位
			for (int i = rowIndex - 1; i >= 0 && i > rowIndex - around; i--) { // row 0 is searched too, as Top reaches the last row
				//到达上边界時 终止本次循环
				if (i >= dataVO.tileRow) {
					break;
				}
				//柱形区域内的值
				if ((dataVO.tiles [colIndex, i] & GridNodeVo.Ground) != 0) {
					// 进入可行走区域時
					var temp = Tile2World (new Vector2 (colIndex, i));
					pos = new Vector3 (temp.x, pos.y, temp.y);
					break;
				}
			}
			return pos;
		}

		/// <summary>
		/// Same search toward lower columns.
		/// </summary>
		public Vector3 FindLeftWalkablePos (Vector3 pos, int around = 6)
		{
			Vector2 vct2 = World2Tile (new Vector2 (pos.x, pos.z));
			int colIndex = (int)vct2.x;
			int rowIndex = (int)vct2.y;			
			if (!isInMapBounds (vct2.y, vct2.x)) {
				return pos;
			}
			//向左找值 - 以列为单位
			for (int i = colIndex - 1; i >= 0 && i > colIndex - around; i --) { // column 0 is searched too, as Right reaches the last column
				if (i >= dataVO.tileCol) {
					break;
				}
				if ((dataVO.tiles [i, rowIndex] & GridNodeVo.Ground) != 0) {
					var temp = Tile2World (new Vector2 (i, rowIndex));
					pos = new Vector3 (temp.x, pos.y, temp.y);
					break;
				}
			}
			return pos;
		}

		/// <summary>
		/// Same search toward higher columns.
		/// </summary>
		public Vector3 FindRightWalkablePos (Vector3 pos, int around = 6)
		{
			Vector2 vct2 = World2Tile (new Vector2 (pos.x, pos.z));
			var colIndex = (int)vct2.x;
			var rowIndex = (int)vct2.y;
			if (!isInMapBounds (vct2.y, vct2.x)) {
				return pos;
			}
			//向右找值 - 以列为单位
			for (int i = colIndex + 1; i < colIndex + around; i++) {
				//到达右边界時 终止本次循环
				if (i >= dataVO.tileCol) {
					break;
				}
				//柱形区域内的值
				if ((dataVO.tiles [i, rowIndex] & GridNodeVo.Ground) != 0) {
					// 进入可行走区域時
					var temp = Tile2World (new Vector2 (i, rowIndex));
					pos = new Vector3 (temp.x, pos.y, temp.y);
					break;
				}
			}
			return pos;
		}

		/// <summary>
		/// Tries up, down, left and right in that order. Each search returns pos itself when it
		/// fails, and equality with pos is what moves on to the next direction; if every search
		/// fails, pos comes back unchanged.
		/// </summary>
		public Vector3 FindWalkableAround (Vector3 pos, int around)
		{
			Vector3 vct3 = Vector3.zero;
			if (isCanMoveByWorld (new Vector2 (pos.x, pos.z))) {
				return pos;
			}
			
			vct3 = FindTopWalkablePos (pos, around);
			if (vct3 == pos) {
				vct3 = FindBottomWalkablePos (pos, around);
			}

			if (vct3 == pos) {
				vct3 = FindLeftWalkablePos (pos, around);
			}

			if (vct3 == pos) {
				vct3 = FindRightWalkablePos (pos, around);
			}
			
			
			return vct3;
		}



		/// <summary>
		/// Marks tiles under the world-space bounding rectangle of the first child MeshFilter's
		/// mesh, or failing that a SkinnedMeshRenderer's. Edges round to the nearest tile line over
		/// a half-open range: with offset 0 and TileUnit 0.64, x from 1.0 to 2.6 gives columns 2
		/// and 3. Tiles off the map are skipped.
		/// </summary>
		public void SetGridWalkable (GameObject parent, bool isWalkable)
		{

			MeshFilter mf = null;
			SkinnedMeshRenderer smr = null;
			Mesh mesh = null;
			Transform targetTransform = null;
			mf = parent.GetComponentInChildren<MeshFilter> ();
			if (mf != null) {
				mesh = mf.sharedMesh;
				targetTransform = mf.transform;
			} else {
				smr = parent.GetComponentInChildren<SkinnedMeshRenderer> ();
				targetTransform = smr.transform;
				mesh = smr.sharedMesh;
			}
			
			
			var vertices = mesh.vertices;
			float left = float.MaxValue;
			float bottom = float.MaxValue;
			float right = float.MinValue;
			float head = float.MinValue;
			for (int i = 0; i < vertices.Length; ++i) {
				vertices [i] = targetTransform.TransformPoint (vertices [i]);
				if (vertices [i].x < left) {
					left = vertices [i].x;
				}
				if (vertices [i].z < bottom) {
					bottom = vertices [i].z;
				}
				if (vertices [i].x > right) {
					right = vertices [i].x;
				}
				if (vertices [i].z > head) {
					head = vertices [i].z;
				}
			}
			int startColIndex = Mathf.FloorToInt (World2Tile (new Vector2 (left, parent.transform.position.z)).x + 0.5f);
			int endColIndex = Mathf.FloorToInt (World2Tile (new Vector2 (right, parent.transform.position.z)).x + 0.5f);
			int startRowIndex = Mathf.FloorToInt (World2Tile (new Vector2 (parent.transform.position.x, bottom)).y + 0.5f);
			int endRowIndex = Mathf.FloorToInt (World2Tile (new Vector2 (parent.transform.position.x, head)).y + 0.5f);
			for (int i = startColIndex; i < endColIndex; ++i) {
				for (int j = startRowIndex; j < endRowIndex; ++j) {
					if (i >= 0 && i < dataVO.tileCol && j >= 0 && j < dataVO.tileRow) {
						jps.setTileWalkable (i, j, isWalkable);
					}
				}
			}
		}


		/// <summary>
		/// Uses the first child BoxCollider, falls back to the mesh when there is none, and changes
		/// nothing for a zero-size box.
		/// </summary>
		public void SetGridWalkableByBC (GameObject parent, bool isWalkable)
		{
			BoxCollider bc = parent.GetComponentInChildren<BoxCollider> ();
			if (bc == null) {
				Debug.LogWarning (parent.name + "没加碰撞盒");
				this.SetGridWalkable (parent, isWalkable);
				return;
			}
			if (bc.size == Vector3.zero) {
				return;
			}

			Vector3 start = bc.transform.TransformPoint (new Vector3 (
				bc.center.x - bc.size.x / 2,
				bc.center.y - bc.size.y / 2, 
				bc.center.z - bc.size.z / 2));
			Vector3 end = bc.transform.TransformPoint (new Vector3 (
				bc.center.x + bc.size.x / 2,
				bc.center.y + bc.size.y / 2, 
				bc.center.z + bc.size.z / 2));
			int startColIndex = Mathf.FloorToInt (World2Tile (new Vector2 (start.x, start.z)).x + 0.5f);
			int endColIndex = Mathf.FloorToInt (World2Tile (new Vector2 (end.x, end.z)).x + 0.5f);
			int startRowIndex = Mathf.FloorToInt (World2Tile (new Vector2 (start.x, start.z)).y + 0.5f);
			int endRowIndex = Mathf.FloorToInt (World2Tile (new Vector2 (end.x, end.z)).y + 0.5f);
			// Rotation or negative scale can swap the transformed corners, so the loop bounds take
			// the smaller and larger index of each pair.
			int left = startColIndex < endColIndex ? startColIndex : endColIndex;
			int right = startColIndex < endColIndex ? endColIndex : startColIndex;
			int bottom = startRowIndex < endRowIndex ? startRowIndex : endRowIndex;
			int head = startRowIndex < endRowIndex ? endRowIndex : startRowIndex;
			for (int i = left; i < right; ++i) {
				for (int j = bottom; j < head; ++j) {
					if (i >= 0 && i < dataVO.tileCol && j >= 0 && j < dataVO.tileRow) {
						jps.setTileWalkable (i, j, isWalkable);
					}
				}
			}

			
		}



		/// <summary>
		/// Reads the tile's index into cameraSetting. It returns null for an index lookup that
		/// throws, for -1, for an index past the list and for a null entry.
		/// </summary>
		public CameraSetting GetCameraSetting (Vector2 pos)
		{
			var tilePos = World2Tile (pos);
			var col = (int)tilePos.x;
			var row = (int)tilePos.y;
			var index = -1;
			try {
				index = dataVO.index [col, row];
			} catch (Exception) {
				return null;
			}
			if (index == -1) {
				return null;
			}
			if (index >= dataVO.cameraSetting.Count) {
				return null;
			}
			var result = dataVO.cameraSetting [index];
			if (result == null) {
				return null;
			}
			
			return result.Clone () as CameraSetting;
		}
	}
}
