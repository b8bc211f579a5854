/*
 * Per-node camera settings: a serializable set of tween flag, side distance, field of view and
 * three rotation angles, plus a position that exists only at runtime. Angle reads and writes the
 * three angle floats as one vector. Clone gives a copy that shares nothing with the original,
 * since every field is a value type.
 */
using System;
using UnityEngine;

/// <summary>
/// 每个Node的相机设置
/// </summary>
[Serializable]
public class CameraSetting : ICloneable
{
	
	public bool				 isTween;			/*是否需要过度*/
	public float			 distance;			/*摄像机的左右移动距离 值为1相当于正右方*/
	public float			 fieldView;			/*摄像机的俯视角度*/
    /// <summary>
    /// Not serialized, so pos holds only what runtime code sets.
    /// </summary>
    [NonSerialized]
	public Vector3?          pos = null;          /*摄像机当前的位置*/

    public float              angleX;            /*摄像机的旋转角度x*/
    public float              angleY;            /*摄像机的旋转角度y*/
    public float              angleZ;           /*摄像机的旋转角度z*/

    public CameraSetting(){}

    public CameraSetting(bool isTween, float distance, float fieldView, float angleX, float angleY, float angleZ)
    {
        this.isTween = isTween;
        this.distance = distance;
        this.fieldView = fieldView;
        this.angleX = angleX;
        this.angleY = angleY;
        this.angleZ = angleZ;
    }

    public Vector3 Angle
    {
        get
        {
            return new Vector3(angleX, angleY, angleZ);
        }
        set
        {
            angleX = value.x;
            angleY = value.y;
            angleZ = value.z;
        }
    }


    /// <summary>
    /// 浅拷贝
    /// </summary>
    /// <returns></returns>
    public object Clone()
    {
        return this.MemberwiseClone();
    }

    public Vector3 GetPosValue()
    {
        // Throws InvalidOperationException when pos is null, as after SetPosNull.
        return pos.Value;
    }

    public void SetPosNull()
    {
        pos = null;
    }
}
