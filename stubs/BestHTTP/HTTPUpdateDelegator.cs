// BestHTTP replacement: a hidden object, made at the first Send and kept across scene loads, whose Update finishes running requests on the main thread.
using UnityEngine;

namespace BestHTTP
{
    class HTTPUpdateDelegator : MonoBehaviour
    {
        static HTTPUpdateDelegator instance;

        internal static void Check()
        {
            if (instance != null) return;
            GameObject go = new GameObject("HTTP Update Delegator");
            DontDestroyOnLoad(go);
            instance = go.AddComponent<HTTPUpdateDelegator>();
        }

        void Update()
        {
            HTTPRequest.PollAll();
        }
    }
}
