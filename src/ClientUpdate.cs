/*
 * Brings the persistent data folder up to date with a remote update server before the game
 * continues. Start fetches the server's version.txt. Once that reply arrives, PrepareLoadFile may
 * wipe stale persistent data and seeds version.txt and files.txt from StreamingAssets when they
 * are absent. LoadFile then compares versions: a different first field opens a force-update
 * prompt, a different second field fetches files.txt and downloads each changed entry, and
 * matching versions finish at once. The fields downloadVer and fileText hold the server replies
 * until Downloaded writes them over the local copies and fires Callback once.
 */
using System.Collections;
using BestHTTP;
using UnityEngine;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using com.game;

public class ClientUpdate:MonoBehaviour
{
    public static ClientUpdate Instance;
    public static string outVerFile = GameConsts.PersistentDataPath + "version.txt";
    private static string outFile = GameConsts.PersistentDataPath + "files.txt";
    public StartGameView view;
    public Action Callback;

    /// <summary>
    /// Server version.txt split on commas. LoadFile sets it before any branch, and it must be set
    /// before SaveVersion runs.
    /// </summary>
    private string[] downloadVer;
    private string[] localVer;
    /// <summary>
    /// Raw server files.txt text, kept so SaveFile replaces the local list only after the downloads
    /// have ended.
    /// </summary>
    private string fileText;
    /// <summary>
    /// Filled by ReadFileFromStreamingAssets. Start resets it to null so an earlier value is not
    /// compared again.
    /// </summary>
    private string[] streamingLocalVer;

    void Awake()
    {
        // Only the first instance registers itself and takes StartGameView.Instance as its view.
        // Later instances keep whatever view they were given.
        if(Instance == null)
        {
            Instance = this;
            view = StartGameView.Instance;
        }
    }

    public void Start()
    {
        streamingLocalVer = null;
        view.SetLoading("正在检查更新",1.0f);
        CheckVersion();
    }

    void CheckVersion()
    {
        LogUtils.Log("CheckVersion-" + DebugConsts.UpdateUrl,"");
        HTTPRequest request = new HTTPRequest(new Uri(DebugConsts.UpdateUrl + "/version.txt"), HTTPMethods.Get, (req, rsp) =>
        {
            // The reply is handled in a coroutine because PrepareLoadFile must wait for the local
            // copies before LoadFile reads the response.
            StartCoroutine(PrepareLoadFile(req,rsp));
        });
			
        request.Send();
    }

    IEnumerator PrepareLoadFile(HTTPRequest request, HTTPResponse response)
    {
        // Only an existing install, with files.txt already in the persistent folder, is checked
        // against the bundled version. A first run goes straight to seeding.
        if (File.Exists(outFile))
        {
            string[] perVer = GetVersion(outVerFile);
            yield return StartCoroutine(ReadFileFromStreamingAssets(GameConsts.StreamingAssetsUrl + "version.txt"));

            LogUtils.Log("strVer"+streamingLocalVer,"");
            LogUtils.Log("perVer"+perVer,"");
            if(streamingLocalVer!=null && perVer!=null)
            {
                LogUtils.Log(perVer[0]+streamingLocalVer[0],"");
            }
            // If the bundled first field differs from the persisted one (for example bundled "2"
            // against stored "1"), persistent data and PlayerPrefs are wiped. CopyVerFileToSD
            // below then reseeds both records from StreamingAssets.
            if(streamingLocalVer != null && perVer!=null && streamingLocalVer[0].Trim() != perVer[0].Trim())
            {
                DeleteDataPathFile();
                PlayerPrefs.DeleteAll();
            }
        }
        // Seeding must finish before LoadFile, which reads version.txt from the persistent folder.
        yield return StartCoroutine(CopyVerFileToSD());
        LoadFile(request,response);
    }

    void DeleteDataPathFile()
    {
        // Every top-level file is deleted, including version.txt and files.txt. Subfolders are
        // deleted as well, unless their full path contains "config".
        string[] dirs = Directory.GetDirectories(GameConsts.PersistentDataPath);
        string[] files = Directory.GetFiles(GameConsts.PersistentDataPath);
        foreach(string file in files)
        {
            if (File.Exists(file))
            {
                File.Delete(file);
            }
        }
        foreach(string dir in dirs)
        {
            if(dir.Contains("config"))
            {
                continue;
            }
            if (Directory.Exists(dir))
            {
                Directory.Delete(dir,true);
            }
        }
    }

    void LoadFile(HTTPRequest request,HTTPResponse response)
    {
        // On a failed request NetError has already shown a message, and Callback is not invoked,
        // so the startup flow stops here.
        if(NetError(request))
        {
            return;
        }
        downloadVer = response.DataAsText.Split(',');
        localVer = GetVersion(outVerFile);
        LogUtils.Log("downloadVer-" + downloadVer,"");
        LogUtils.Log("localVer-" + localVer,"");
        // Fields are trimmed before comparing, so "1.2, 5" and "1.2,5" match. Index 0 decides the
        // force-update prompt, whose text is ServerCfg.apkFroceUpdateTips formatted with the
        // server value. Index 1 decides a resource update.
        if(downloadVer[0].Trim() != localVer[0].Trim()){
            StartGameView.Instance.InitDownload(string.Format(ServerCfg.apkFroceUpdateTips, downloadVer[0].Trim()),StartGameView.OnOk, StartGameView.OnCancel);
        }else if (downloadVer[1].Trim() != localVer[1].Trim())
        {
            //开始下载files.txt
            HTTPRequest filesRequest = new HTTPRequest(new Uri(DebugConsts.UpdateUrl + "/files.txt"), HTTPMethods.Get, OnRequestFilesFinished);
            filesRequest.Send();
        }
        else
        {
            // Callback is cleared after use so a later completion cannot run it again.
            if(Callback!=null)
            {
                Callback.Invoke();
                Callback = null;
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
        // Both lists become name-to-value dictionaries. An entry needs downloading when it is
        // absent locally or its value differs.
        string[] localFiles = File.ReadAllLines(outFile);
        string[] serverFiles = fileText.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
        Dictionary<string,string> dicServerFiles = LuaFramework.Util.ToDictionary(serverFiles);
        Dictionary<string,string> dicLocalFiles = LuaFramework.Util.ToDictionary(localFiles);
        List<string> needUpdateFileList = new List<string>();
        foreach(KeyValuePair<string,string> item in dicServerFiles)
        {
            if(dicLocalFiles.ContainsKey(item.Key))
            {
                if(item.Value != dicLocalFiles[item.Key] && !needUpdateFileList.Contains(item.Key))
                {
                    needUpdateFileList.Add(item.Key);
                }
            }else if( !needUpdateFileList.Contains(item.Key))
            {
                needUpdateFileList.Add(item.Key);
            }
        }
        float fileNeedLength = 0.0f;
        double showLength = 0.0d;
        // Sizes come from raw server lines that have at least three "|" fields, and the third
        // field is summed as a byte count. Shorter lines add nothing, and int.Parse throws on a
        // non-numeric third field.
        for (int i = 0; i < serverFiles.Length; i++)
        {
            if (string.IsNullOrEmpty(serverFiles[i])) continue;
            string[] keyValue = serverFiles[i].Split('|');
            if(keyValue.Length >= 3)
            {
                if(needUpdateFileList.Contains(keyValue[0]))
                {
                    fileNeedLength += int.Parse(keyValue[2]);
                }
            }
        }
        // Bytes are converted to megabytes with two decimals, so 1572864 bytes gives 1.5 and
        // 3000000 gives 2.86.
        showLength = System.Math.Round(fileNeedLength/1024.0f/1024.0f,2);


        // Accepting the prompt starts the downloads and closes the dialog. With nothing to fetch,
        // Downloaded runs at once and still saves the new version and list.
        if(needUpdateFileList.Count>0)
        {
            StartGameView.Instance.InitDownload("發現新資源("+showLength+"MB)，是否更新？(推薦wifi環境下進行更新)",(obj)=>{
                //开始下载
                StartCoroutine(DownAllAssets(needUpdateFileList));
                StartGameView.Instance.CloseDownload();
            }, StartGameView.OnCancel);
        }else
        {
            Downloaded();
        }
    }

    IEnumerator DownAllAssets(List<string> files)
    {
        // Files download one at a time. Each entry is joined to the persistent folder and skipped
        // if the result resolves outside it.
        for (int i = 0; i < files.Count(); i++)
        {
            string fileUrl = DebugConsts.UpdateUrl + "/" + files[i];
            string localfile = GameConsts.PersistentDataPath + files[i];
            if (!IsInPersistentDataPath(localfile))
            {
                Debug.LogWarning("跳过无效路径：" + files[i]);
                continue;
            }
            string localFileDir = Path.GetDirectoryName(localfile);
            HTTPRequest request = new HTTPRequest(new System.Uri(fileUrl), HTTPMethods.Get);
            request.Send();
            Debug.Log("正在下载：" + fileUrl);
            // Progress is set before each request, so with 4 files it shows 0, 0.25, 0.5 and 0.75.
            // The value 1.0 comes only from Downloaded.
            view.SetLoading("正在下載....",(float)i/files.Count());
            // Yielding on the BestHTTP request waits until it has finished.
            yield return StartCoroutine(request);
            // A failed file ends the loop without calling Downloaded, which leaves version.txt and
            // files.txt unchanged.
            if(NetError(request))
            {
                yield break;
            }
            if (!Directory.Exists(localFileDir))
            {
                Directory.CreateDirectory(localFileDir);
            }
            File.WriteAllBytes(localfile, request.Response.Data);
            yield return new WaitForEndOfFrame();
        }
        yield return new WaitForEndOfFrame();
        Downloaded();
    }

    void Downloaded()
    {
        // Both records are replaced only after every needed file is written. The files.txt copy
        // gets a trailing newline from WriteLine.
        SaveVersion();
        SaveFile();
        view.SetLoading("更新完成",1.0f);
        if(Callback!=null)
        {
            Callback.Invoke();
            Callback = null;
        }
    }
    //第一次安装文件，拷贝version.txt，files.txt
    IEnumerator CopyVerFileToSD()
    {

        // Each record is created empty and then filled from StreamingAssets, but only when it is
        // missing, so existing records are never replaced here.
        if(!Directory.Exists(Path.GetDirectoryName(outFile)))
        {
            Directory.CreateDirectory(Path.GetDirectoryName(outFile));
        }
        if (!File.Exists(outFile))
        {
            FileStream fs = File.Create(outFile);
            fs.Close();
            yield return  StartCoroutine(CopyAppFileToPeristent(GameConsts.StreamingAssetsUrl + "files.txt", outFile));
        }


        if (!File.Exists(outVerFile))
        {
            FileStream verFs = File.Create(outVerFile);
            verFs.Close();
            yield return  StartCoroutine(CopyAppFileToPeristent(GameConsts.StreamingAssetsUrl + "version.txt", outVerFile));
        }
        yield return null;
    }

    /// <summary>
    /// 将app目录下的文件拷贝到读写目录
    /// </summary>
    public static IEnumerator CopyAppFileToPeristent(string infile,string outfile,Action callback = null)
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            WWW www = new WWW(infile);
            yield return www;
            if (www.isDone)
            {
                File.WriteAllBytes(outfile, www.bytes);
                if(callback!=null)
                {
                    callback();
                }
            }
            yield return null;
        }
        else
        {
            File.Copy(infile.Replace(@"file:///",""), outfile, true);
            if(callback!=null)
            {
                callback();
            }
        }
        yield return null;
    }

    private static bool IsInPersistentDataPath(string localfile)
    {
        string root = GameConsts.PersistentDataPath;
        // An empty root falls back to the current folder. A separator is appended so that
        // "/data/app2/x" does not pass as being under "/data/app". ".." segments are resolved
        // before the case-sensitive ordinal check, so "../x" is rejected.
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
        // A 404 is checked before the request state, and its message shows the URL with the update
        // base removed.
        if(request.Response!=null && request.Response.StatusCode == 404)
        {
            view.SetText("地址不存在："+request.Uri.ToString().Replace(DebugConsts.UpdateUrl,""));
            return true;
        }
        if(request.State == HTTPRequestStates.Error || request.State ==HTTPRequestStates.TimedOut || request.State == HTTPRequestStates.ConnectionTimedOut)
        {
            view.SetText("網絡錯誤，請檢查網絡連接");
            return true;
        }
        return false;
    }

    //读取纪录的版本号
    public static string[] GetVersion(string file)
    {
        // Returns null for a missing file. Otherwise it returns only the first line, split on
        // commas.
        string[] localver = null;
        if (File.Exists(file))
        {
            FileStream fileStream = new FileStream(file, FileMode.Open);
            StreamReader reader = new StreamReader(fileStream);
            // An empty file gives null, as a missing one does.
            string line = reader.ReadLine();
            if (line != null) localver = line.Split(',');
            reader.Close();
            fileStream.Close();
        }
        return localver;
    }

    bool SaveVersion()
    {
        // FileMode.Create truncates the file, so the record holds only the two server fields, such
        // as "1.2,5".
        FileStream fileStream = new FileStream(outVerFile, FileMode.Create);
        StreamWriter vstream = new StreamWriter(fileStream);
        vstream.WriteLine(downloadVer[0] + "," + downloadVer[1]);
        vstream.Flush();
        vstream.Close(); 
        fileStream.Close();
        return true;
    }

    bool SaveFile()
    {
        FileStream fileStream = new FileStream(outFile, FileMode.Create);
        StreamWriter sFileWriter = new StreamWriter(fileStream);
        sFileWriter.WriteLine(fileText);
        sFileWriter.Flush();
        sFileWriter.Close();
        fileStream.Close();
        return true;
    }

    IEnumerator ReadFileFromStreamingAssets(string infile)
    {
        WWW www = new WWW(infile);
        yield return www;
        if (www.isDone)
        {
            // Only the shared field is set here. PrepareLoadFile reads it after yielding on this
            // coroutine.
            streamingLocalVer = www.text.Split(',');
        }
        yield return null;
    }
}
