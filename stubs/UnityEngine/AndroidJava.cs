// Engine stand-in (plain stand-in for Unity): the Java side of an Android device. Every Call/CallStatic is recorded in
// AndroidJavaObject.Calls (ClassName, Method, Args, IsStatic). Answers come from AndroidJavaClass.StaticAnswers, keyed
// "className.method" (e.g. "com.lantezo.common.Main.GetChannel" -> "103"); a missing key answers default(T).
// GetStatic<AndroidJavaObject>(field) answers an object whose ClassName is the field's name (so UnityPlayer's
// "currentActivity" answers calls keyed "currentActivity.method"); other GetStatic<T> read StaticAnswers["className.field"].
// EngineHost.Reset clears Calls and keeps StaticAnswers.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AndroidJavaCall
    {
        public string ClassName;
        public string Method;
        public object[] Args;
        public bool IsStatic;

        public override string ToString() { return (IsStatic ? "static " : "") + ClassName + "." + Method + "(" + string.Join(", ", Args) + ")"; }
    }

    public class AndroidJavaObject : IDisposable
    {
        public static List<AndroidJavaCall> Calls = new List<AndroidJavaCall>();

        public AndroidJavaObject(string className, params object[] args) { ClassName = className; }

        public string ClassName { get; private set; }

        public void Call(string methodName, params object[] args) { Record(methodName, args, false); }

        public T Call<T>(string methodName, params object[] args)
        {
            Record(methodName, args, false);
            return Answer<T>(methodName);
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            Record(methodName, args, true);
            return Answer<T>(methodName);
        }

        public T GetStatic<T>(string fieldName)
        {
            if (typeof(T) == typeof(AndroidJavaObject)) return (T)(object)new AndroidJavaObject(fieldName);
            return Answer<T>(fieldName);
        }

        void Record(string methodName, object[] args, bool isStatic)
        {
            Calls.Add(new AndroidJavaCall { ClassName = ClassName, Method = methodName, Args = args ?? new object[0], IsStatic = isStatic });
        }

        T Answer<T>(string member)
        {
            object v;
            if (!AndroidJavaClass.StaticAnswers.TryGetValue(ClassName + "." + member, out v) || v == null) return default(T);
            if (v is T) return (T)v;
            return (T)Convert.ChangeType(v, typeof(T), System.Globalization.CultureInfo.InvariantCulture);
        }

        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public static Dictionary<string, object> StaticAnswers = new Dictionary<string, object>();

        public AndroidJavaClass(string className) : base(className) { }
    }
}
