/*
 * Plain data holders: a thread event with a key and a parameter list, a named notification with
 * one payload, and a timer entry with a tick, pause and delete flags, and an owner.
 */
using System;
using System.Collections.Generic;


public class ThreadEvent {
    public string Key;
    public List<object> evParams = new List<object>();
}

public class NotiData {
    public string evName;
    public object evParam;
    public NotiData(string name, object param) {
        this.evName = name;
        this.evParam = param;
    }
}

namespace LuaFramework {
    /// <summary>
    /// "协程管理器"的计时事件集合
    /// </summary>
    public class TimerInfo {
        public long tick;   //到达此时间tick时激活计时事件
        public bool stop;     //暂停
        public bool delete;   //是否删除
        public UnityEngine.Object target; //该计时事件的拥有宿体
        public string className; //注："target" 与 "className" 二选一

        public TimerInfo(string className, UnityEngine.Object target) {

            this.className = className;
            this.target = target;
            // tick and stop keep their defaults, 0 and false, until the caller sets them.
            this.delete = false;
        }
    }
}
