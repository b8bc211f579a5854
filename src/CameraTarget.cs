using UnityEngine;

/// <summary>
/// 此种 相机角度 半写实游戏  
/// 
/// 不用做 任何旋转操作 相机旋转永远对着 角色 改变z轴可以控制相机离角色距离
/// 
/// 告诉角色步行  角色应该改变当前方向  而不是相机方向 
/// </summary>

[ExecuteInEditMode]
public class CameraTarget : MonoBehaviour {

	public Transform target; // 目标对象

	public float Distance = 15;  // 默认离目标距离 

	void Awake()
	{
		// The 45° pitch is fixed here and is never changed later.
		transform.eulerAngles = new Vector3 (45,0,0) ;

		// Falls back to a sibling named Target, which requires a parent.
		if(target == null)
			target = transform.parent.FindChild("Target");
	}

	void LateUpdate()
	{
		if(target != null)
		{
			// 基于相机 世界坐标 进行 角度 旋转 后 朝向默认后方 进而获得 偏移量
			// 角度是不变的 z 是可变 
			transform.position = Quaternion.Euler(transform.eulerAngles)*Vector3.back * Distance + target.position;
		}
	}
}
