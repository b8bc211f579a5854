/*
 * Shows a box with the smoothed frame time and frames per second. The shown numbers refresh only
 * on every 11th OnGUI call.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class ShowFPS : MonoBehaviour
{
    StringBuilder sb = new StringBuilder();
    static float milliSecond;//毫秒
    static float fps;
    static float deltaTime = 0.0f;
    static int count = 0;


    void OnGUI()
    {
        if (++count > 10)//顾及性能 10帧刷新一次
        {
            count = 0;
            milliSecond = deltaTime * 1000.0f;
            fps = 1.0f / deltaTime;
        }

        sb.Remove(0,sb.Length);
        sb.AppendFormat("：{0:0.0} ms ({1:0.} 帧每秒)", milliSecond, fps);
        GUILayout.Box(sb.ToString());
    }

    void Update()
    {
        // Moves the average a tenth of the way toward the new frame time: an average of 0.016 and
        // a 0.026 frame give 0.017.
        deltaTime += (Time.deltaTime - deltaTime) * 0.1f;
    }
}
