// Engine stand-in (plain stand-in for Unity): legacy animation: clips (length, wrap mode, events), states (time, speed),
// Play/Stop; playing states advance each frame after Update (scaled time) and fire their clips' events by name
// on the object's scripts (the argument picked by the method's parameter type). Poses are not computed. AnimationCurve
// evaluates its keys (Hermite with the keys' tangents).
// In a bundle: an AnimationClip asset {"name":"run","type":"AnimationClip","fields":{"length":1.2,"wrapMode":"Loop"}};
// an Animation component {"type":"Animation","fields":{"clip":"asset:idle","clips":["asset:idle","asset:run"]}}.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public enum WrapMode { Default = 0, Once = 1, Clamp = 1, Loop = 2, PingPong = 4, ClampForever = 8 }

    public sealed class AnimationEvent
    {
        public float time;
        public string functionName = "";
        public int intParameter;
        public float floatParameter;
        public string stringParameter = "";
        public Object objectReferenceParameter;
        public SendMessageOptions messageOptions = SendMessageOptions.RequireReceiver;
    }

    public sealed class AnimationClip : Object
    {
        readonly List<AnimationEvent> eventList = new List<AnimationEvent>();

        public float length { get; set; } = 1f;
        public WrapMode wrapMode { get; set; }

        public AnimationEvent[] events
        {
            get { return eventList.ToArray(); }
        }

        public void AddEvent(AnimationEvent evt)
        {
            eventList.Add(evt);
            Sort();
        }

        void Sort() { eventList.Sort((a, b) => a.time.CompareTo(b.time)); }

        internal List<AnimationEvent> EventList { get { return eventList; } }
    }

    public sealed class AnimationState
    {
        internal bool playing;
        internal bool fresh;

        internal AnimationState(Animation owner, AnimationClip clip, string name)
        {
            this.clip = clip;
            this.name = name;
            wrapMode = clip.wrapMode;
        }

        public string name { get; set; }
        public AnimationClip clip { get; private set; }
        public float time { get; set; }
        public float speed { get; set; } = 1f;
        public int layer { get; set; }
        public WrapMode wrapMode { get; set; }
        public float length { get { return clip.length; } }
    }

    public sealed class Animation : Behaviour, IEnumerable
    {
        [SerializeField] AnimationClip m_Clip;
        [SerializeField] AnimationClip[] clips = new AnimationClip[0];
        [SerializeField] bool m_PlayAutomatically = true;
        [SerializeField] WrapMode m_WrapMode;
        [SerializeField] AnimationCullingType m_CullingType;
        List<AnimationState> states;

        public AnimationClip clip { get { return m_Clip; } set { m_Clip = value; } }
        public AnimationCullingType cullingType { get { return m_CullingType; } set { m_CullingType = value; } }

        List<AnimationState> States
        {
            get
            {
                if (states == null)
                {
                    states = new List<AnimationState>();
                    foreach (AnimationClip c in clips)
                        if (c != null && Find(c.name) == null) states.Add(new AnimationState(this, c, c.name));
                    if (m_Clip != null && Find(m_Clip.name) == null) states.Add(new AnimationState(this, m_Clip, m_Clip.name));
                }
                return states;
            }
        }

        AnimationState Find(string stateName)
        {
            foreach (AnimationState s in states)
                if (s.name == stateName) return s;
            return null;
        }

        public AnimationState this[string name]
        {
            get { List<AnimationState> all = States; return Find(name); }
        }

        public IEnumerator GetEnumerator() { return new List<AnimationState>(States).GetEnumerator(); }

        public AnimationClip GetClip(string name)
        {
            AnimationState s = this[name];
            return s != null ? s.clip : null;
        }

        public void AddClip(AnimationClip clip, string newName)
        {
            List<AnimationState> all = States;
            AnimationState old = Find(newName);
            if (old != null) all.Remove(old);
            all.Add(new AnimationState(this, clip, newName));
        }

        public bool isPlaying
        {
            get
            {
                foreach (AnimationState s in States) if (s.playing) return true;
                return false;
            }
        }

        public bool IsPlaying(string name)
        {
            AnimationState s = this[name];
            return s != null && s.playing;
        }

        public bool Play() { return m_Clip != null && Play(m_Clip.name); }

        /// <summary>Plays the state from its start (or goes on if it plays), stopping the others of its layer.</summary>
        public bool Play(string animation)
        {
            AnimationState target = this[animation];
            if (target == null) return false;
            foreach (AnimationState s in States)
                if (s != target && s.layer == target.layer) StopState(s);
            if (!target.playing) { target.time = 0f; target.fresh = true; }
            target.playing = true;
            return true;
        }

        public void Stop()
        {
            foreach (AnimationState s in States) StopState(s);
        }

        static void StopState(AnimationState s)
        {
            s.playing = false;
            s.time = 0f;
        }

        /// <summary>Starts the default clip when the component is first enabled in a scene (Play Automatically).</summary>
        internal void AutoPlay()
        {
            if (m_PlayAutomatically && m_Clip != null && !isPlaying) Play();
        }

        /// <summary>Advances the playing states by dt and fires the events passed over (those at the start once, when it starts).</summary>
        internal void Advance(float dt)
        {
            foreach (AnimationState s in States.ToArray())
            {
                if (!s.playing || destroyed || !liveEnabled) continue;
                float len = s.length;
                float from = s.time, to = from + dt * s.speed;
                bool fresh = s.fresh;
                s.fresh = false;
                WrapMode mode = s.wrapMode != WrapMode.Default ? s.wrapMode : m_WrapMode;
                bool loop = mode == WrapMode.Loop || mode == WrapMode.PingPong;
                if (!loop) to = Math.Min(to, len);
                int k0 = len > 0f ? (int)Math.Floor(from / len) : 0, k1 = len > 0f && loop ? (int)Math.Floor(to / len) : k0;
                for (int k = k0; k <= k1; k++)
                    foreach (AnimationEvent e in s.clip.EventList.ToArray())
                    {
                        float at = k * len + e.time;
                        if ((at > from || fresh && at == from) && at <= to && s.playing && !destroyed) Fire(e);
                    }
                if (!s.playing || destroyed) continue;
                if (!loop && to >= len)
                {
                    if (mode == WrapMode.ClampForever) s.time = len; else StopState(s);
                }
                else s.time = to;
            }
        }

        void Fire(AnimationEvent e)
        {
            bool received = false;
            foreach (Component c in gameObject.components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb == null || mb.destroyed) continue;
                MethodInfo m = Messages.Find(mb.GetType(), e.functionName, 1) ?? Messages.Find(mb.GetType(), e.functionName, 0);
                if (m == null) continue;
                received = true;
                object[] args = new object[0];
                if (m.GetParameters().Length == 1)
                {
                    Type pt = m.GetParameters()[0].ParameterType;
                    if (pt == typeof(AnimationEvent)) args = new object[] { e };
                    else if (pt == typeof(int)) args = new object[] { e.intParameter };
                    else if (pt == typeof(float)) args = new object[] { e.floatParameter };
                    else if (pt == typeof(string)) args = new object[] { e.stringParameter };
                    else if (typeof(Object).IsAssignableFrom(pt)) args = new object[] { e.objectReferenceParameter };
                    else args = new object[] { null };
                }
                try { m.Invoke(mb, args); }
                catch (TargetInvocationException ex) { Debug.LogException(ex.InnerException); }
            }
            if (!received && e.messageOptions == SendMessageOptions.RequireReceiver)
                Debug.LogError("AnimationEvent '" + e.functionName + "' on object '" + name + "' has no receiver!");
        }
    }

    public class AnimationCurve
    {
        readonly List<Keyframe> keyList = new List<Keyframe>();

        public AnimationCurve(params Keyframe[] keys)
        {
            if (keys != null) keyList.AddRange(keys);
            keyList.Sort((a, b) => a.time.CompareTo(b.time));
        }

        public AnimationCurve() { }

        public float Evaluate(float time)
        {
            if (keyList.Count == 0) return 0f;
            if (time <= keyList[0].time) return keyList[0].value;
            Keyframe last = keyList[keyList.Count - 1];
            if (time >= last.time) return last.value;
            for (int i = 0; i < keyList.Count - 1; i++)
            {
                Keyframe a = keyList[i], b = keyList[i + 1];
                if (time > b.time) continue;
                float dt = b.time - a.time;
                if (dt <= 0f) return b.value;
                float t = (time - a.time) / dt;
                float t2 = t * t, t3 = t2 * t;
                float h00 = 2 * t3 - 3 * t2 + 1, h10 = t3 - 2 * t2 + t, h01 = -2 * t3 + 3 * t2, h11 = t3 - t2;
                return h00 * a.value + h10 * dt * a.outTangent + h01 * b.value + h11 * dt * b.inTangent;
            }
            return last.value;
        }
    }
}
