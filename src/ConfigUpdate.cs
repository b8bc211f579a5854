/*
 * Keeps config files in the persistent folder in step with the md5list.txt on a server, and
 * records which Lua file belongs to each entry. Start first copies the bundled list and its files
 * from StreamingAssets when no list has been persisted yet. CheckFileList then fetches the server
 * list, and OnRequestFilesFinished marks entries that changed, are new or are missing on disk,
 * filling configLuaFiles along the way. DownAllAssets fetches the marked files, and Downloaded
 * saves the server list and fires Callback once. DoLuaFiles relies on configLuaFiles having been
 * filled first.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;
using System;
using BestHTTP;
using com.engine.massload;

using System.Text;
using System.Security.Cryptography;
using System.IO;
using System.Linq;
/// <summary>
/// 配置更新
/// </summary>
/// 
public class ConfigUpdate : MonoBehaviour {
    public static ConfigUpdate Instance;
    public StartGameView view;
    public Action Callback;
    /// <summary>
    /// 需要更新或者下在的配置文件列表
    /// </summary>
    private List<string> needUpdateFileList;
    public static string EncryptKey = "CHANGEME";
    /// <summary>
    /// Maps each entry name, with "sta_" and ".lua" removed, to its file path in the persistent
    /// folder. Start creates a new dictionary for it.
    /// </summary>
    public Dictionary<string, string> configLuaFiles;

    /// <summary>
    /// Persistent copy of the list. Whether it exists decides, in Start, if the bundled configs are
    /// seeded first.
    /// </summary>
    private static string outFile = GameConsts.PersistentDataPath + UrlHelp.GetConfigUrl("md5list.txt");
    private string fileText;
    private static string IVKeys = "?()&^%$#";
    void Awake()
    {
        // Unlike ClientUpdate, each new instance replaces Instance.
        Instance = this;
        view = StartGameView.Instance;
    }

	// Use this for initialization
	void Start () {
        view.SetLoading("正在檢查配置更新",1.0f);
        configLuaFiles = new Dictionary<string, string>();

        if (File.Exists(outFile))
        {
            StartCoroutine(CheckFileList());
        }else
        {
            StartCoroutine(CopyConfigFromStreamingAssets());
        }
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// 拷贝streamingassets下面的配置文件到读写目录
    /// </summary>
    /// <returns></returns>
    IEnumerator CopyConfigFromStreamingAssets()
    {
        // This creates an empty list file before copying, truncating any existing one.
        CreatFileDirtor(outFile);
        //拷贝files到读写目录下
        bool copyFinish = false;
        StartCoroutine(ClientUpdate.CopyAppFileToPeristent(GameConsts.StreamingAssetsUrl + UrlHelp.GetConfigUrl("md5list.txt"), outFile,
            ()=>{
                copyFinish=true;
            }));
        // On non-Android platforms the copy finishes inside StartCoroutine, so the flag is already
        // true and this loop exits at once.
        while (!copyFinish)
        {
            yield return null;
        }
        yield return new WaitForEndOfFrame();
        string[] localFiles = File.ReadAllLines(outFile);
        Dictionary<string, string> dicLocalFiles = LuaFramework.Util.ToDictionary(localFiles);
        copyFinish = false;
        // All file copies run at the same time. Each callback counts up, and the flag is set when
        // the count reaches the number of entries, for example on the third of three copies.
        int copyTotaNum = dicLocalFiles.Count;
        int copyNum = 0;
        foreach (KeyValuePair<string, string> item in dicLocalFiles)
        {
            string copyLocalfile = GameConsts.PersistentDataPath + UrlHelp.GetConfigUrl(item.Key);
            CreatFileDirtor(copyLocalfile);
            StartCoroutine(ClientUpdate.CopyAppFileToPeristent(GameConsts.StreamingAssetsUrl + UrlHelp.GetConfigUrl(item.Key), copyLocalfile,
               () =>
               {
                   copyNum++;
                   if (copyNum == copyTotaNum)
                   {
                       copyFinish = true;
                   }
               }));
        }
        while (!copyFinish)
        {
            yield return null;
        }
        yield return new WaitForEndOfFrame();
        // The freshly seeded list is then compared with the server's, as for an existing install.
        StartCoroutine(CheckFileList());
    }

    public IEnumerator CheckFileList()
    {
        HTTPRequest request = new HTTPRequest(new Uri(DebugConsts.StaServerUrl+@"/"+UrlHelp.GetConfigUrl("md5list.txt")), HTTPMethods.Get, (req, resp)=>{
        });
        request.Send();
        // On failure the coroutine shows a message and yields forever, so Callback is never
        // reached.
        yield return Engine.instance.StartCoroutine(request);
        if(request.Response != null && request.Response.IsSuccess){
            OnRequestFilesFinished(request,request.Response);
        }else
        {
            StartGameView.Instance.SetText("網絡錯誤");
            while(true)
            {
                yield return null;
            }
        }
    }

    void OnRequestFilesFinished(HTTPRequest request, HTTPResponse response)
    {
        if (NetError(request))
        {
            return;
        }

        fileText = response.DataAsText;
        string[] serverFiles = fileText.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
        string[] localFiles = File.ReadAllLines(outFile);
        Dictionary<string, string> dicServerFiles = LuaFramework.Util.ToDictionary(serverFiles);
        Dictionary<string, string> dicLocalFiles = LuaFramework.Util.ToDictionary(localFiles);
        List<string> needUpdateFileList = new List<string>();
        foreach (KeyValuePair<string, string> item in dicServerFiles)
        {
            // Entries whose path would resolve outside the persistent folder are skipped entirely:
            // they are neither downloaded nor added to configLuaFiles.
            if (!IsInPersistentDataPath(GameConsts.PersistentDataPath + UrlHelp.GetConfigUrl(item.Key)))
            {
                Debug.LogWarning("跳过无效路径：" + item.Key);
                continue;
            }
            if (dicLocalFiles.ContainsKey(item.Key))
            {
                if (item.Value != dicLocalFiles[item.Key] && !needUpdateFileList.Contains(item.Key))
                {
                    needUpdateFileList.Add(item.Key);
                }
            }
            else if (!needUpdateFileList.Contains(item.Key))
            {
                needUpdateFileList.Add(item.Key);
            }
            //lua文件判断
            string luaKey = item.Key.Replace(".lua","").Replace("sta_","");
            string localfile = GameConsts.PersistentDataPath + UrlHelp.GetConfigUrl(item.Key);
            // A matching value is not enough: a file missing on disk is fetched as well.
            if (!File.Exists(localfile) && !needUpdateFileList.Contains(item.Key))
            {
                needUpdateFileList.Add(item.Key);
            }
            configLuaFiles.Add(luaKey, localfile);
        }

        if (needUpdateFileList.Count > 0)
        {
            StartCoroutine(DownAllAssets(needUpdateFileList));
        }else
        {
            Downloaded();
        }
    }

    IEnumerator DownAllAssets(List<string> files)
    {
        for (int i = 0; i < files.Count(); i++)
        {
            // Files come from the config folder under UpdateUrl, while the list came from
            // StaServerUrl.
            string fileUrl = DebugConsts.UpdateUrl +"/config/"+ files[i];
            string localfile = GameConsts.PersistentDataPath + UrlHelp.GetConfigUrl(files[i]);
            if (!IsInPersistentDataPath(localfile))
            {
                Debug.LogWarning("跳过无效路径：" + files[i]);
                continue;
            }
            string localFileDir = Path.GetDirectoryName(localfile);
            HTTPRequest request = new HTTPRequest(new System.Uri(fileUrl), HTTPMethods.Get);
            request.Send();
            Debug.Log("正在下载：" + fileUrl);
            // Progress is set before each request, so 5 files show 0, 0.2, 0.4, 0.6 and 0.8.
            view.SetLoading("正在下載....", (float)i / files.Count());
            yield return StartCoroutine(request);
            if (NetError(request))
            {
                // A failed file ends the loop without Downloaded, so the old list stays and the
                // next start compares again.
                yield break;
            }
            if (!Directory.Exists(localFileDir))
            {
                Directory.CreateDirectory(localFileDir);
            }
            // The body is decoded as text and re-encoded as UTF-8 before writing, so the stored
            // bytes are the text form rather than the raw response.
            string encryStr = request.Response.DataAsText;
            File.WriteAllBytes(localfile, System.Text.Encoding.UTF8.GetBytes(encryStr));
            yield return new WaitForEndOfFrame();
        }
        yield return new WaitForEndOfFrame();
        Downloaded();
    }


    /// <summary>
    /// 加密
    /// </summary>
    /// <param name="encryptString"></param>
    /// <param name="encryptKey"></param>
    /// <returns></returns>
    public static string EncryptDES(string encryptString, string encryptKey)
    {
        try
        {
            // DES takes an 8-byte key, so only the first eight characters are used, and the IV is
            // the UTF-8 bytes of IVKeys. The output is Base64. Any exception, such as a key
            // shorter than eight characters making Substring throw, returns the input unchanged.
            byte[] rgbKey = Encoding.UTF8.GetBytes(encryptKey.Substring(0, 8));
            byte[] rgbIV = Encoding.UTF8.GetBytes(IVKeys);
            byte[] inputByteArray = Encoding.UTF8.GetBytes(encryptString);

            DESCryptoServiceProvider dCSP = new DESCryptoServiceProvider();
            MemoryStream mStream = new MemoryStream();
            CryptoStream cStream = new CryptoStream(mStream, dCSP.CreateEncryptor(rgbKey, rgbIV), CryptoStreamMode.Write);
            cStream.Write(inputByteArray, 0, inputByteArray.Length);
            cStream.FlushFinalBlock();
            return Convert.ToBase64String(mStream.ToArray());
        }
        catch
        {
            return encryptString;
        }
    }
    /// <summary>
    /// 解密
    /// </summary>
    /// <returns></returns>
    public static string DecryptDES(string decryptString, string decryptKey)
    {
        try
        {
            // Here the whole key is used as bytes, and the input must be Base64. Any failure, such
            // as a non-Base64 string, returns the input unchanged.
            byte[] rgbKey = Encoding.UTF8.GetBytes(decryptKey);
            byte[] rgbIV = Encoding.UTF8.GetBytes(IVKeys);
            byte[] inputByteArray = Convert.FromBase64String(decryptString);
            DESCryptoServiceProvider DCSP = new DESCryptoServiceProvider();
            MemoryStream mStream = new MemoryStream();
            CryptoStream cStream = new CryptoStream(mStream, DCSP.CreateDecryptor(rgbKey, rgbIV), CryptoStreamMode.Write);
            cStream.Write(inputByteArray, 0, inputByteArray.Length);
            cStream.FlushFinalBlock();
            return Encoding.UTF8.GetString(mStream.ToArray());
        }
        catch
        {
            return decryptString;
        }


    }
    void Downloaded()
    {
        // The server list replaces the local one only after all needed files are written. Callback
        // is then cleared so it fires only once.
        SaveFile(fileText);
        view.SetLoading("配置更新完成", 1.0f);
        if (Callback != null)
        {
            Callback();
            Callback = null;
        }
    }
    private static bool IsInPersistentDataPath(string localfile)
    {
        string root = GameConsts.PersistentDataPath;
        string rootFull = Path.GetFullPath(string.IsNullOrEmpty(root) ? "." : root);
        if (!rootFull.EndsWith(Path.DirectorySeparatorChar.ToString()) && !rootFull.EndsWith(Path.AltDirectorySeparatorChar.ToString()))
        {
            rootFull += Path.DirectorySeparatorChar;
        }
        string full = Path.GetFullPath(localfile);
        return full.StartsWith(rootFull, StringComparison.Ordinal);
    }

    bool NetError(HTTPRequest request)
    {
        if (request.Response != null && request.Response.StatusCode == 404)
        {
            view.SetText("地址不存在：" + request.Uri.ToString().Replace(DebugConsts.UpdateUrl, ""));
            return true;
        }
        if (request.State == HTTPRequestStates.Error || request.State == HTTPRequestStates.TimedOut || request.State == HTTPRequestStates.ConnectionTimedOut)
        {
            view.SetText("網絡錯誤，請檢查網絡連接");
            return true;
        }
        return false;
    }

    bool SaveFile(string fileText)
    {
        string urlDir = Path.GetDirectoryName(outFile);
        if (!Directory.Exists(urlDir))
        {
            Directory.CreateDirectory(urlDir);
        }
        // Writes the text as received, without adding the newline that ClientUpdate's SaveFile
        // adds.
        StreamWriter sFileWriter =new StreamWriter(outFile);
        sFileWriter.Write(fileText);
        sFileWriter.Flush();
        sFileWriter.Close();
        return true;
    }
    /// <summary>
    /// 创建文件所在目录及空文件
    /// </summary>
    /// <param name="fileName"></param>
    void CreatFileDirtor(string fileName)
    {
        if (!Directory.Exists(Path.GetDirectoryName(fileName)))
        {
            Directory.CreateDirectory(Path.GetDirectoryName(fileName));
        }
        // File.Create truncates an existing file to empty.
        FileStream fs = File.Create(fileName);
        fs.Close();
    }

    /// <summary>
    /// 执行Lua文件
    /// </summary>
    public void DoLuaFiles()
    {
        LuaFramework.LuaManager luaMgr = AppFacade.Instance.GetManager<LuaFramework.LuaManager>("LuaScriptMgr");
        // TableConfig is reset to an empty Lua table before the files run, so a rerun starts from
        // nothing.
        luaMgr.DoString("TableConfig = {}");
        foreach(KeyValuePair<string,string> item in configLuaFiles)
        {
            // DoDESFile gets the key and persistent path that OnRequestFilesFinished recorded.
            luaMgr.DoDESFile(item.Key,item.Value);
        }
    }
}
