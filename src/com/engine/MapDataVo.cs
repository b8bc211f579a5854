/*
 * Holds one map's tile flags, world offset, tile size, start position and camera settings, and
 * restores them from bytes with BinaryFormatter. The tiles and index arrays are both indexed
 * [column, row], and index stores positions in cameraSetting.
 */
#pragma warning disable SYSLIB0011 // MapDataVo.Deserialize reads the map data with BinaryFormatter
using System;
using System.IO;

using System.Collections.Generic;
using UnityEngine;

namespace com.engine
{
	[Serializable]
	public class MapDataVo
	{
		public MapDataVo ()
		{
		}

		/// <summary>
		/// World units per tile edge; FindPathProxy's conversions divide and multiply by this
		/// value.
		/// </summary>
		public float TileUnit = 0.64f;

		public float offsetX;
		public float offsetZ;
		public int tileRow;
		public int tileCol;
		public int[,] tiles;

		public float startPosX;
		public float startPosY;
		public float startPosZ;
		
	
		public List<CameraSetting> cameraSetting = new List<CameraSetting> ();

		public int[,] index;




		#region 反序列化


		public static MapDataVo Deserialize (byte[] bytes)
		{
			System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter ();
			MemoryStream stream = new MemoryStream (bytes);
			return formatter.Deserialize (stream) as MapDataVo;
		}

		#endregion

		/// <summary>
		/// Returns -1 for null or for all-zero angles, distance and field of view. Otherwise it
		/// returns the first entry whose compared fields all match, or appends the setting and
		/// returns its new index.
		/// </summary>
		public int GetCameraSettingIndex (CameraSetting set)
		{
			if (set == null) {
				return -1;
			}
			if (set.angleX == 0 && set.angleY == 0 && set.angleZ == 0
				&& set.distance == 0 && set.fieldView == 0) {
				return -1;
			}
			for (int i = 0; i < cameraSetting.Count; i++) {
				if (cameraSetting [i].angleX == set.angleX
					&& cameraSetting [i].angleY == set.angleY
					&& cameraSetting [i].angleZ == set.angleZ
					&& cameraSetting [i].distance == set.distance
					&& cameraSetting [i].fieldView == set.fieldView
					&& cameraSetting [i].pos == set.pos
					&& cameraSetting [i].isTween == set.isTween) {
					return i;
				}
			}
			cameraSetting.Add (set);
			return cameraSetting.Count - 1;
		}
	}
}
