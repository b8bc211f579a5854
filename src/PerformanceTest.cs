/*
 * Draws buttons that start or stop repeated calls to the Lua CreatePet function, and one that
 * destroys a named object, unloads unused assets and forces garbage collection.
 */
using UnityEngine;


public class PerformanceTest : MonoBehaviour
{
	string text = "1";
	void OnGUI()
	{
		text = GUI.TextField(new Rect(10, 0, 120, 60), text);
		if (GUI.Button(new Rect(10, 100, 240, 90), "Start"))
		{
			// The field's text is the repeat interval in seconds, after a one-second delay;
			// non-numeric text throws.
			InvokeRepeating("IntervalFunc", 1, int.Parse(text));
		}
		if (GUI.Button(new Rect(10, 200, 240, 90), "Stop"))
		{
			CancelInvoke("IntervalFunc");
		}
		if (GUI.Button(new Rect(10, 300, 240, 90), "GC"))
		{
			GameObject obj = GameObject.Find("container_pet");
			Object.DestroyImmediate(obj);
			Resources.UnloadUnusedAssets();
			System.GC.Collect();
		}
	}

	void IntervalFunc()
	{
		LuaFramework.Util.CallMethod("PerformanceTest", "CreatePet");
	}
}
