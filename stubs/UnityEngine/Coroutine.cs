// Engine stand-in (plain stand-in for Unity): coroutines (yield instructions and their scheduler) and Invoke/InvokeRepeating.
//
// A started coroutine runs at once up to its first yield. Then: null or any other value -> next frame (after Update);
// WaitForSeconds -> once scaled Time.time reaches the end; WaitForFixedUpdate -> after the next FixedUpdate;
// WaitForEndOfFrame -> the end of the current frame; Coroutine -> when it finishes; AsyncOperation / WWW -> the first frame
// in which isDone is true; any other IEnumerator (a nested routine, a BestHTTP request...) runs to completion first,
// starting at once. An exception ends the coroutine and is logged. Coroutines stop when their script is destroyed or its
// game object is deactivated (not when the script is only disabled).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class YieldInstruction { }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public sealed class WaitForFixedUpdate : YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal bool done;
        internal Kind kind;
        internal object waitObject;
        internal float waitUntil;
        internal int waitFrame;
        internal readonly List<Coroutine> waiters = new List<Coroutine>();

        internal enum Kind { None, NextFrame, Seconds, Fixed, EndOfFrame, Coroutine, Async, Www }

        internal Coroutine() { }
    }

    internal static class CoroutineRunner
    {
        static readonly List<Coroutine> active = new List<Coroutine>();
        static bool inEndOfFrame;

        public static void Clear() { active.Clear(); }

        public static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            if (owner.destroyed) return null;
            if (!owner.gameObject.liveActive)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Coroutine co = new Coroutine();
            co.owner = owner;
            co.stack.Push(routine);
            active.Add(co);
            Advance(co);
            return co;
        }

        /// <summary>Runs the coroutine until its next wait.</summary>
        static void Advance(Coroutine co)
        {
            co.kind = Coroutine.Kind.None;
            co.waitObject = null;
            while (!co.done)
            {
                IEnumerator top = co.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e)
                {
                    Debug.LogException(e is TargetInvocationException && e.InnerException != null ? e.InnerException : e);
                    Finish(co);
                    return;
                }
                if (co.done) return;
                if (!more)
                {
                    co.stack.Pop();
                    if (co.stack.Count == 0) { Finish(co); return; }
                    continue;
                }
                object y = top.Current;
                co.waitFrame = Time.frameCount;
                if (y is WaitForSeconds)
                {
                    co.kind = Coroutine.Kind.Seconds;
                    co.waitUntil = Time.time + ((WaitForSeconds)y).seconds;
                }
                else if (y is WaitForEndOfFrame) co.kind = Coroutine.Kind.EndOfFrame;
                else if (y is WaitForFixedUpdate) co.kind = Coroutine.Kind.Fixed;
                else if (y is Coroutine)
                {
                    Coroutine other = (Coroutine)y;
                    if (other.done) co.kind = Coroutine.Kind.NextFrame;
                    else
                    {
                        co.kind = Coroutine.Kind.Coroutine;
                        co.waitObject = other;
                        other.waiters.Add(co);
                    }
                }
                else if (y is AsyncOperation) { co.kind = Coroutine.Kind.Async; co.waitObject = y; }
                else if (y is WWW) { co.kind = Coroutine.Kind.Www; co.waitObject = y; }
                else if (y is IEnumerator) { co.stack.Push((IEnumerator)y); continue; }
                else co.kind = Coroutine.Kind.NextFrame;
                return;
            }
        }

        static void Finish(Coroutine co)
        {
            if (co.done) return;
            co.done = true;
            active.Remove(co);
            foreach (Coroutine w in co.waiters.ToArray())
                if (!w.done && w.kind == Coroutine.Kind.Coroutine && w.waitObject == co) Advance(w);
            co.waiters.Clear();
        }

        static bool Ready(Coroutine co, Coroutine.Kind phase)
        {
            if (co.done || co.owner.destroyed) return false;
            switch (co.kind)
            {
                case Coroutine.Kind.NextFrame: return phase == Coroutine.Kind.NextFrame && co.waitFrame < Time.frameCount;
                case Coroutine.Kind.Seconds: return phase == Coroutine.Kind.NextFrame && co.waitFrame < Time.frameCount && Time.time >= co.waitUntil;
                case Coroutine.Kind.Async: return phase == Coroutine.Kind.NextFrame && co.waitFrame < Time.frameCount && ((AsyncOperation)co.waitObject).isDone;
                case Coroutine.Kind.Www: return phase == Coroutine.Kind.NextFrame && co.waitFrame < Time.frameCount && ((WWW)co.waitObject).isDone;
                case Coroutine.Kind.Fixed: return phase == Coroutine.Kind.Fixed;
                case Coroutine.Kind.EndOfFrame: return phase == Coroutine.Kind.EndOfFrame && !(co.waitFrame == Time.frameCount && inEndOfFrame);
            }
            return false;
        }

        static void Resume(Coroutine.Kind phase)
        {
            foreach (Coroutine co in active.ToArray())
                if (Ready(co, phase)) Advance(co);
        }

        public static void ResumeFixed() { Resume(Coroutine.Kind.Fixed); }

        public static void ResumeFrame() { Resume(Coroutine.Kind.NextFrame); }

        public static void ResumeEndOfFrame()
        {
            List<Coroutine> batch = active.FindAll(co => Ready(co, Coroutine.Kind.EndOfFrame));
            inEndOfFrame = true;
            try
            {
                foreach (Coroutine co in batch)
                    if (!co.done && !co.owner.destroyed && co.kind == Coroutine.Kind.EndOfFrame) Advance(co);
            }
            finally { inEndOfFrame = false; }
        }

        public static void Stop(MonoBehaviour owner, Coroutine routine)
        {
            if (routine != null && routine.owner == owner) Kill(routine);
        }

        public static void StopAll(MonoBehaviour owner)
        {
            foreach (Coroutine co in active.ToArray())
                if (ReferenceEquals(co.owner, owner)) Kill(co);
        }

        static void Kill(Coroutine co)
        {
            co.done = true;
            active.Remove(co);
        }
    }

    /// <summary>Invoke and InvokeRepeating: the named method runs after Update once its (scaled) time has come.</summary>
    internal static class Invoker
    {
        class Entry
        {
            public MonoBehaviour owner;
            public string name;
            public float due;
            public float rate;
        }

        static readonly List<Entry> entries = new List<Entry>();

        public static void Clear() { entries.Clear(); }

        public static void Add(MonoBehaviour owner, string name, float time, float rate)
        {
            entries.Add(new Entry { owner = owner, name = name, due = Time.time + time, rate = rate });
        }

        public static void Cancel(MonoBehaviour owner, string name)
        {
            entries.RemoveAll(e => ReferenceEquals(e.owner, owner) && (name == null || e.name == name));
        }

        public static bool IsInvoking(MonoBehaviour owner, string name)
        {
            return entries.Exists(e => ReferenceEquals(e.owner, owner) && (name == null || e.name == name));
        }

        public static void Run()
        {
            foreach (Entry e in entries.ToArray())
            {
                if (e.due > Time.time || !entries.Contains(e)) continue;
                if (e.owner.destroyed) { entries.Remove(e); continue; }
                if (!e.owner.gameObject.liveActive) continue;
                if (e.rate > 0f) e.due += e.rate; else entries.Remove(e);
                EngineHost.Call(e.owner, e.name);
            }
        }
    }
}
