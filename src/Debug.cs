/*
 * Wraps UnityEngine.Debug so that every Log, LogError and LogWarning overload returns at once
 * unless DebugConsts.PrintLog is true, while isDebugBuild, the draw calls and Break pass straight
 * through. A type in the global namespace is found before one imported with using, so unqualified
 * Debug calls in these files, such as those in LogUtils and the loaders, resolve to this class
 * rather than to UnityEngine.Debug.
 */
using System;
using UnityEngine;

public static class Debug
{
	public static bool isDebugBuild
	{
		get
		{
			return UnityEngine.Debug.isDebugBuild;
		}
	}
	
	public static void Log(object message)
    {
        if (!DebugConsts.PrintLog)
        {
            return;
        }

        UnityEngine.Debug.Log(message);
	}
	
	public static void Log(object message, UnityEngine.Object context)
    {
        if (!DebugConsts.PrintLog)
        {
            return;
        }

        UnityEngine.Debug.Log(message, context);
	}
	
	public static void LogError(object message)
    {
        if (!DebugConsts.PrintLog)
        {
            return;
        }

        UnityEngine.Debug.LogError(message);
    }

    public static void LogError(object message, UnityEngine.Object context)
    {
        if (!DebugConsts.PrintLog)
        {
            return;
        }

        UnityEngine.Debug.LogError(message, context);
	}
	
	public static void LogWarning(object message)
    {
        if (!DebugConsts.PrintLog)
        {
            return;
        }

        UnityEngine.Debug.LogWarning(message);
    }

	public static void LogWarning(object message, UnityEngine.Object context)
    {
        if (!DebugConsts.PrintLog)
        {
            return;
        }

        UnityEngine.Debug.LogWarning(message, context);
	}

    /// <summary>
    /// Line and ray drawing ignore PrintLog; a default Color argument is all zeros, which is
    /// transparent black.
    /// </summary>
    public static void DrawLine(Vector3 start, Vector3 end, Color color = default(Color), float duration = 0.0f, bool depthTest = true)
    {
		UnityEngine.Debug.DrawLine(start, end, color, duration, depthTest);
	}

    public static void DrawRay(Vector3 start, Vector3 dir, Color color = default(Color), float duration = 0.0f, bool depthTest = true)
    {
		UnityEngine.Debug.DrawRay(start, dir, color, duration, depthTest);
	}
	
	/// <summary>
	/// Unlike the logging calls, this check runs whatever PrintLog says and throws a plain
	/// Exception with no message when the condition is false.
	/// </summary>
	public static void Assert(bool condition)
    {
		if(!condition){
			throw new Exception();
        }
    }

    public static void Break()
    {
		UnityEngine.Debug.Break();
	}
}
