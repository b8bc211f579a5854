/*
 * Fetches config.json from StaServerUrl during startup and keeps three of its string fields in
 * statics for other code. One of them is the force-update text that ClientUpdate formats with the
 * server version.
 */
using System.Collections;
using BestHTTP;
using System;

using LitJson;
using UnityEngine;

public class ServerCfg {
    public static string apkFroceUpdateUrl = string.Empty;
    public static string apkFroceUpdateTips = string.Empty;
    public static string intranetUpdateUrl = string.Empty;
    public static string data = string.Empty;
    public static IEnumerator Request()
    {
        StartGameView.Instance.SetLoading("獲取服務器配置...", 1.0f);
        // With the server disabled, the statics stay empty strings.
        if (DebugConsts.isUseStaServer==false)
            yield break;
        HTTPRequest request = new HTTPRequest(new Uri(DebugConsts.StaServerUrl+@"/config.json"), HTTPMethods.Get, (req,resp)=>{
        });
        request.Send();
        yield return Engine.instance.StartCoroutine(request);
        if (request.Response != null && request.Response.IsSuccess)
        {
            data = request.Response.DataAsText;
            parseData();
        }else
        {
            StartGameView.Instance.SetText("網絡錯誤");
            // On failure the coroutine never ends, which holds the caller at the error message.
            while (true)
            {
                yield return null;
            }
            
        }
    }

    static void parseData()
    {
        JsonData jsonData = JsonMapper.ToObject(data);
        // The JSON key "apkUpdate" fills apkFroceUpdateUrl. The other two keys match their field
        // names.
        apkFroceUpdateUrl = jsonData["apkUpdate"].ToString();
        apkFroceUpdateTips = jsonData["apkFroceUpdateTips"].ToString();
        intranetUpdateUrl = jsonData["intranetUpdateUrl"].ToString();
        Debug.Log("apk force update url:" + apkFroceUpdateUrl);
        Debug.Log("intranetUpdateUrl:" + intranetUpdateUrl);
    }
}
