using System.Collections;
using UnityEngine;
using com.engine;

/// <summary>
/// The project's own: runs coroutines for code that is not a component, on one object holding the
/// empty com.engine.CoroutineBehaviour.
/// </summary>
public static class CoroutineManager
{
    private static CoroutineBehaviour host;

    /// <summary>
    /// keepOnLoad: the host object survives scene loads, so a coroutine that loads a scene goes on
    /// running after it.
    /// </summary>
    public static Coroutine StartCoroutine(IEnumerator routine, bool keepOnLoad)
    {
        if (host == null)
        {
            host = new GameObject("CoroutineManager").AddComponent<CoroutineBehaviour>();
        }
        if (keepOnLoad)
        {
            Object.DontDestroyOnLoad(host.gameObject);
        }
        return host.StartCoroutine(routine);
    }
}
