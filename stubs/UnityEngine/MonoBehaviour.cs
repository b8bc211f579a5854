// Engine stand-in (plain stand-in for Unity): MonoBehaviour: the script base; coroutines, Invoke, print. Messages are found by name (EngineHost).
using System;
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;
        internal bool startQueued;

        public static void print(object message) { Debug.Log(message); }

        // ---- coroutines ----

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null) throw new NullReferenceException("routine is null");
            return CoroutineRunner.Start(this, routine, null);
        }

        public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }

        public Coroutine StartCoroutine(string methodName, object value)
        {
            MethodInfo m = Messages.Find(GetType(), methodName, value != null ? 1 : 0);
            if (m == null) m = Messages.Find(GetType(), methodName, -1);
            if (m == null || !typeof(IEnumerator).IsAssignableFrom(m.ReturnType))
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            object[] args = m.GetParameters().Length == 1 ? new object[] { value } : new object[0];
            IEnumerator routine;
            try { routine = (IEnumerator)m.Invoke(this, args); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); return null; }
            return CoroutineRunner.Start(this, routine, methodName);
        }

        public void StopCoroutine(Coroutine routine) { CoroutineRunner.Stop(this, routine); }

        public void StopAllCoroutines() { CoroutineRunner.StopAll(this); }

        // ---- invoke ----

        public void InvokeRepeating(string methodName, float time, float repeatRate) { Invoker.Add(this, methodName, time, repeatRate); }

        public void CancelInvoke(string methodName) { Invoker.Cancel(this, methodName); }

        public bool IsInvoking(string methodName) { return Invoker.IsInvoking(this, methodName); }
    }
}
