/*
 * Sways the transform's local position along its right, up or forward axis for totalFrame *
 * CfgFrameTime seconds each time the component is enabled. Afterwards it restores the start
 * position, calls the Lua callback once and disables itself. Awake disables it, so it runs only
 * when something enables it.
 */
using UnityEngine;
using LuaInterface;

public class CameraShake : MonoBehaviour {
    private float startTime;		//开始时间
    private float curTime;			//当前时间
    private float endTime;			//结束时间

    public LuaFunction callback = null;

  // 震屏初始角度
  public float angle = 8; //(5, 10)
  // 震屏幅度
  public float amplitude = 8; //(1, 10)
  
  //震动进行时的偏移量
  private Vector3 deltaPos = Vector3.zero;
  //震动后回归的原始坐标
  private Vector3 originPos = Vector3.zero;
  
  //震动的帧数
   public int totalFrame = 30;
  
  //代表一帧长度，策划没法定义此值
  [HideInInspector]
  public float CfgFrameTime = (1.0f / 30);

  // 震动方向类型(1=右方向,2=上方向,3=前方向)
  public int dirType = 3;
  
	void Awake () 
	{
		enabled = false;
	}
	
	void OnEnable() 
	{
		curTime = startTime = Time.time;
		// With the defaults, 30 frames * (1/30) gives a one-second shake.
		endTime = totalFrame * CfgFrameTime + startTime;
		originPos = transform.localPosition;
	}

  void Update () 
  {
    curTime = Time.time; 
    if (curTime > endTime)
	{
      transform.localPosition = originPos;
      
	  if (callback != null)
	  {
	  	callback.Call();
        // The callback is cleared, so it runs once per assignment even if the shake is enabled
        // again.
        callback = null;
	   }
	   
       enabled = false;
	} 
	else
	{
      // The last frame's offset is removed before the new one is applied, so offsets never pile
      // up.
      transform.localPosition = originPos - deltaPos;
	  // With the defaults, the peak offset is 8/100 = 0.08 units and the sine advances 80 radians
	  // per second of Time.time.
	  deltaPos = GetDir () * Mathf.Sin ((angle*10.0f)*Time.time) * amplitude / 100.0f;
	  transform.localPosition = originPos + deltaPos;
	}
  }
  
  Vector3 GetDir()
  {
    if (1 == dirType)
	{
	  return transform.right;
	}
	else if (2 == dirType)
	{
	  return transform.up;
	}
	
	return transform.forward;
  }
}
