/*
 * Tween component that turns BaseTweener's progress into a value by motion under constant
 * acceleration: s = s0 + (v0 + a*t/2)*t, where t is progress times duration. It reports that value
 * through OnValueChange. CreateValueTweener attaches a tweener that moves from 0 to 1 over the
 * duration, and Open plays it with the public settings. Both Kill and the end of the tween destroy
 * the component.
 */
using System;
using UnityEngine;

namespace QualeNex
{
    public class ValueTweener : BaseTweener
    {
	
	    public delegate void EventValueChange ( float _value );
        public float startValue;
        public float speed;
        public float addSpeed;
	    //持续时间 秒
	    public float duration;
	    //启动延迟
	    public float startDelay;
	    //滞留时间(完成后的停留时间)
	    public float overStay;
	    //播放模式
		public EN_TweenerPlayMode play_mode;
        public int limit_number;

        public bool ignore_time_scale; //是否不受timescale影响
	    public EventValueChange OnValueChange;
        public Action start_call_back;
        public Action over_call_back;
	
	
	    protected override void Init ()
        {
	
	    }
	
	    protected override void ChangeValue(float _prossValue)
        {
            if(OnValueChange != null)
		    {
                // For example, progress 0.5 with duration 2 gives t = 1 second.
                float value = GetTargetPos(startValue, speed, addSpeed, (_prossValue * duration));

                OnValueChange(value);
		    }
	    }
	
	    protected override void Resume ()
        {
            // Destroying the component disables it, which stops a tween that is still running.
            Destroy(this);
	    }

	    //------------------------------------------------------
	    public static ValueTweener CreateValueTweener( Transform _tr, float _duration, EventValueChange _eventValueChange, bool _is_clear = true)
	    {
	        if (_tr == null || _duration <= 0)
	        {
	            return null;
	        }

	        if (_is_clear)
	        {
	            // By default, every existing ValueTweener on the transform is removed first.
	            KillValueTweener(_tr);
	        }

	        ValueTweener value = _tr.gameObject.AddComponent<ValueTweener>();
            value.startValue = 0;
            // With start 0 and no acceleration, the value equals the progress; for example,
            // duration 2 at progress 0.5 gives t 1 and value 0.5.
            value.speed = 1.0f / _duration;
            value.addSpeed = 0;
	        value.duration = _duration;
	        value.OnValueChange = _eventValueChange;

	        // The tweener is returned without playing, and Open starts it with whatever play mode
	        // and delays are set.
	        return value;
	    }

	    public static void KillValueTweener( Transform _tr)
	    {
	        if(_tr == null)
	        {
	            return;
	        }

            ValueTweener[] values = _tr.GetComponents<ValueTweener>();

	        for (int i = 0; i < values.Length; i++)
	        {
	            values[i].Kill();
	        }
	    }
	    //------------------------------------------------------
	
	
	    public void Open()
	    {
	        if (duration <= 0)
	        {
	            Debug.LogError("持续时间为0 不会执行此tween");
	            return;
	        }
            PlayTween(play_mode, duration, startDelay, overStay, limit_number, start_call_back, over_call_back, ignore_time_scale);
	    }
	
	    public void Kill()
	    {
		    Resume();
	    }
	
	    public void SetProperty(float _value_start, float _value_speed, float _value_addSpeed, float _duration, EventValueChange _eventValueChange)
        {
            startValue = _value_start;
            speed = _value_speed;
            addSpeed = _value_addSpeed;
            duration = _duration;
            OnValueChange = _eventValueChange;
	    }
        // v0：初速度，a：加速度，t：时间，s0：开始位置
        private float GetTargetPos(float _s0, float _v0, float _a, float _t)
        {
            // A time of zero or less returns the start value unchanged.
            if (_t <= 0)
            {
                return _s0;
            }
            // For example, s0 0, v0 2, a 4 and t 1 give vt 6, an average speed of 4 and s 4.
            float _vt = _v0 + _a * _t;
            float avgSpeed = (_vt + _v0) / 2;
            float displacement = avgSpeed * _t;
            float _s = _s0 + displacement;
            

            return _s;
        }
    }
}
