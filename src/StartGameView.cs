/*
 * Drives the start-up screen as a plain singleton rather than a component. It loads the common
 * atlas, a font bundle chosen by language version and the start-game prefab, then places the
 * prefab under UIRoot/Container_Main and exposes progress, text and download-prompt setters. A
 * hidden entrance opens a password dialog from which a server URL is stored in
 * DebugConsts.StaServerUrl and PlayerPrefs. continueTime is the shared gate: EnterNext waits 1.8
 * seconds and then until Time.time passes it, taps and the dialog push it forward, and Back2Login
 * releases it. Unload destroys the view and the three bundles.
 */
using UnityEngine;
using System.Collections;
using com.game;
using System.Collections.Generic;
using SimpleJson;
using System;
using com.engine.massload;
using LuaFramework;

public class StartGameView  {
    private static StartGameView _instance;
    public GameObject go;

    private UILabel txt;
    private UITexture bgTexture;

    private GameObject downloadObj;
    private GameObject prefab;
    private UILabel downloadTxt;
    private bool isOpen = false;

    private bool isInitedhd = false;
    private UIEventTrigger trigger;
    private bool isTapHidenEntrance = false;
    private float continueTime = 0;
    private int tapCount = 0;
    private Transform heDialog;
    private Transform verifyPanel;
    private Transform selUrlPanel;
    private UIInput inputVerify;
    private UIPopupList serverList;
    private UILabel tipLabel;
    private int errorNum = 0;
    private List<UnityEngine.Object> assets = new List<UnityEngine.Object>();
    private Dictionary<string, object> cfgData = new Dictionary<string, object>();

    public StartGameView()
    {
        
    }

    public static StartGameView Instance
    {
        get
        {
            if (_instance == null) _instance = new StartGameView();
            return _instance;
        }
    }

    public void InitGui()
    {
        assets = new List<UnityEngine.Object>();
        // Each full path is what getAssetBundleLoaderPath returns for the bundle, followed by the
        // bundle's relative name.
        AssetBundle ab1 = AssetBundle.LoadFromFile(MassLoader.Instance.getAssetBundleLoaderPath("ui/atlas/common_v2/atlas_common_v2.ab") + "ui/atlas/common_v2/atlas_common_v2.ab");
        AssetBundle ab2;
     
		// Cases 1 and 3 and the default case load the same font bundle; only case 2 loads a
		// different one.
		switch (DebugConsts.LanguageVersion)
		{
		case 1:
				ab2 = AssetBundle.LoadFromFile(MassLoader.Instance.getAssetBundleLoaderPath("ui/simple/font/fzcyjt.ab") + "ui/simple/font/fzcyjt.ab");
				break;
		case 2:
				ab2 = AssetBundle.LoadFromFile(MassLoader.Instance.getAssetBundleLoaderPath("ui/traditional/font/msyh.ab") + "ui/traditional/font/msyh.ab");
				break;
		case 3:
				ab2 = AssetBundle.LoadFromFile(MassLoader.Instance.getAssetBundleLoaderPath("ui/simple/font/fzcyjt.ab") + "ui/simple/font/fzcyjt.ab");
				break;
		default:
				ab2 = AssetBundle.LoadFromFile(MassLoader.Instance.getAssetBundleLoaderPath("ui/simple/font/fzcyjt.ab") + "ui/simple/font/fzcyjt.ab");
				break;
		}
	
        AssetBundle ab3 = AssetBundle.LoadFromFile(MassLoader.Instance.getAssetBundleLoaderPath("view/startgame.ab") + "view/startgame.ab");
        prefab = ab3.LoadAsset("startgame") as GameObject;
        assets.Add(ab1);
        assets.Add(ab2);
        assets.Add(ab3);
        string name = "StartGame";
        go = GameObject.Find(name);
        // When a StartGame object already exists, the bundles are loaded and recorded, but no UI
        // field is looked up and isOpen stays false.
        if (go != null) return;
        go = GameObject.Instantiate(prefab);
        go.name = "StartGame";
        // Setting parent keeps the world transform, so local scale and position are reset
        // afterwards.
        go.transform.parent = GameObject.Find("UIRoot/Container_Main").transform;
        go.transform.localScale = Vector3.one;
		go.transform.localPosition = Vector3.zero;

        txt = go.transform.FindChild("ui_pbBar/ui_text").GetComponent<UILabel>();

        // Engine.instance runs the coroutine because this class is not a MonoBehaviour and cannot
        // start one itself.
        Engine.instance.StartCoroutine(InitHidenEntrance());
        downloadObj = go.transform.FindChild("download").gameObject;
        downloadObj.SetActive(false);

        string[] versions = ClientUpdate.GetVersion(ClientUpdate.outVerFile);
        if (versions != null)
		{
			go.transform.FindChild("ui_pbBar/ui_version").GetComponent<UILabel>().text = versions[0];
			Util.version = versions[0];                   
		}else
        {
            go.transform.FindChild("ui_pbBar/ui_version").GetComponent<UILabel>().text = string.Empty;
        }      

        isOpen = true;
        TalkingDataMgr.OnEvent("10127");
    }

    public IEnumerator EnterNext()
    {
       // While continueTime is still 0, only the 1.8 second wait applies.
       yield return new WaitForSeconds(1.8f);
       while (Time.time < continueTime)
         {
              yield return null;
            }
    }

    IEnumerator InitHidenEntrance()
    {
        // The guard keeps a second InitGui from adding the click handlers again.
        if (isInitedhd) yield break;
        isInitedhd = true;
        trigger = go.transform.FindChild("hideentrance").GetComponent<UIEventTrigger>();
        heDialog = go.transform.FindChild("login");
        verifyPanel = heDialog.FindChild("verify");
        selUrlPanel = heDialog.FindChild("selurl");
        verifyPanel.FindChild("btn_back").GetComponent<UIEventTrigger>().onClick.Add(new EventDelegate(Back2Login));
        verifyPanel.FindChild("btn_enter").GetComponent<UIEventTrigger>().onClick.Add(new EventDelegate(OnTapVerifyBtn));
        selUrlPanel.FindChild("btn_back").GetComponent<UIEventTrigger>().onClick.Add(new EventDelegate(Back2Login));
        selUrlPanel.FindChild("btn_enter").GetComponent<UIEventTrigger>().onClick.Add(new EventDelegate(OnTapLoginSelUrl));
        trigger.onClick.Add(new EventDelegate(OnTapHidenEntrance));
        inputVerify = verifyPanel.FindChild("inp_psw").GetComponent<UIInput>();
        serverList = selUrlPanel.FindChild("popdown").GetComponent<UIPopupList>();
        tipLabel = verifyPanel.FindChild("txt_tip").GetComponent<UILabel>();
        yield return LoadLocalCfg();
        // A failed config read leaves cfgData empty: there is no server list to show.
        if (cfgData.Count == 0) yield break;
        // serverurlList must have been a JSON object so that LoadLocalCfg stored it as a string
        // dictionary, and it needs at least one entry for items[0].
        Dictionary<string, string> dataList = cfgData["serverurlList"] as Dictionary<string, string>;
        serverList.items.Clear();
        foreach(KeyValuePair<string,string> kv in dataList){
            serverList.AddItem(kv.Key, kv.Value);
        }
        serverList.value = serverList.items[0];
        // Holds EnterNext until half a second after the list is filled.
        continueTime = Time.time + 0.5f;
        yield return null;
    }

    public IEnumerator LoadLocalCfg()
    {
        string path = GameConsts.StreamingAssetsUrl + "config.txt";
        WWW www = new WWW(path);
        // Waits until the read has finished, however many frames it takes.
        yield return www;
        string jsonTxt = string.Empty;
        // The yield above waits for the read, so an empty text means the read failed and cfgData
        // stays empty.
        if (www.isDone) jsonTxt = www.text;
        if (string.IsNullOrEmpty(jsonTxt))
        {
            Debug.Log("读取配置文件失败");
            yield break;
        }
        JsonObject data = SimpleJson.SimpleJson.DeserializeObject(jsonTxt) as JsonObject;
        foreach (KeyValuePair<string,object> kv in data)
        {
             // Only boolean, nested-object and string values are kept; numbers and arrays are not
             // copied, and nested values become strings.
             if (kv.Value.GetType() == typeof(bool))
            {
                cfgData[kv.Key] = Convert.ToBoolean(kv.Value);
            }
            else if (kv.Value.GetType() == typeof(JsonObject))
            {
                Dictionary<string, string> urls = new Dictionary<string, string>();
                foreach( KeyValuePair<string,object> k in (JsonObject)kv.Value)
                {
                    urls.Add(k.Key,Convert.ToString(k.Value));
                }
                cfgData[kv.Key] = urls;
            }
             else if (kv.Value.GetType() == typeof(string))
             {
                 cfgData[kv.Key] = Convert.ToString(kv.Value);
             }
        }
        // A URL saved earlier in PlayerPrefs wins; only when none is saved does the config's
        // staServerUrl get used and saved for later runs.
        DebugConsts.StaServerUrl = PlayerPrefs.GetString("staServerUrl");
        if (string.IsNullOrEmpty(DebugConsts.StaServerUrl))
        {
            DebugConsts.StaServerUrl = (string)cfgData["staServerUrl"];
            SaveStaticServerUrl(DebugConsts.StaServerUrl);
        }
        yield return null;

    }

    public void SaveStaticServerUrl(string url)
    {
        if (string.IsNullOrEmpty(url))
        {
            return;
        }
        PlayerPrefs.SetString("staServerUrl",url);
    }

    void OnTapHidenEntrance()
    {
        Debug.Log("点击了隐藏入口");
        // The first tap holds EnterNext for 5 more seconds; tapCount counts the taps after it, and
        // the tenth opens the dialog and pushes continueTime 10,000,000 seconds ahead, so
        // EnterNext waits until Back2Login.
        if (!isTapHidenEntrance)
        {
            isTapHidenEntrance = true;
            continueTime = Time.time + 5.0f;
        }
        else
        {
            tapCount++;
            Debug.Log(tapCount);
            if (tapCount>=10)
            {
                continueTime = Time.time + 10000000.0f;
                heDialog.gameObject.SetActive(true);
            }
        }
    }

    void Back2Login()
    {
        heDialog.gameObject.SetActive(false);
        verifyPanel.gameObject.SetActive(true);
        selUrlPanel.gameObject.SetActive(false);
        isTapHidenEntrance = false;
        tapCount = 0;
        // A continueTime already in the past lets EnterNext finish as soon as its 1.8 second wait
        // is over.
        continueTime = Time.time -1.0f;
    }

    void OnTapVerifyBtn()
    {
        if (inputVerify.value == "YOUR_DEBUG_PASSWORD")
        {
            tipLabel.text = "認證成功";
            verifyPanel.gameObject.SetActive(false);
            selUrlPanel.gameObject.SetActive(true);
        }
        else
        {
            errorNum+=1;
            // errorNum is never reset, so the tip shows 2 and then 1 chances left, and once three
            // wrong entries have been made every later wrong entry closes the dialog at once.
            if (errorNum>=3)
            {
                Debug.Log("输入密码错误三次, 即将按照正常流程登陆");
                Back2Login();
            }
            else
            {
                tipLabel.text = "密碼錯誤，還有" + (3 - errorNum) + "次機會";
            }
        }
    }

    /// <summary>
    /// 点击了临时服登陆按钮
    /// </summary>
    void OnTapLoginSelUrl()
    {
        Debug.Log(serverList.data);
        // serverList.data is the URL passed as data to AddItem, and it is stored in cfgData,
        // DebugConsts and PlayerPrefs.
        cfgData["staServerUrl"] = serverList.data;
        DebugConsts.StaServerUrl = serverList.data.ToString();
        SaveStaticServerUrl(DebugConsts.StaServerUrl);
        Back2Login();
    }

    public bool IsOpen()
    {
        return isOpen;
    }

    public void SetLoading(string text, float val)
    {
        if (!string.IsNullOrEmpty(text))
        { 
            SetText(text);
        }
        SetProgess(val);
    }

    public void SetProgess(float val)
    {
        // Floor drops the fraction, so 0.756 shows as 75%.
        go.transform.FindChild("ui_pbBar/ui_progress").GetComponent<UILabel>().text = Math.Floor((val*100)) + "%";        
        go.transform.FindChild("ui_pbBar").GetComponent<UISlider>().value = val;
    }

    public void SetText(string text)
    {
        txt.text = text;
    }

    public void InitDownload(string content, UIEventListener.VoidDelegate okCB, UIEventListener.VoidDelegate cancalCB)
    {
        downloadObj.SetActive(true);
        downloadTxt = go.transform.FindChild("download/ui_tipsContent").GetComponent<UILabel>();
        downloadTxt.text = content;
        UIEventListener okListener = go.transform.FindChild("download/ok").GetComponent<UIEventListener>();
        // The handlers are assigned, not added, so each call replaces those from the call before;
        // OnOk and OnCancel fit this delegate.
        okListener.onClick = okCB;
        UIEventListener cancelListener = go.transform.FindChild("download/cancal").GetComponent<UIEventListener>();
        cancelListener.onClick = cancalCB;  
    }

    public static void OnOk(GameObject go)
    {
        Application.OpenURL(ServerCfg.apkFroceUpdateUrl);
    }

    public static void OnCancel(GameObject go)
    {
        Application.Quit();
    }

    public void CloseDownload()
    {
        downloadObj.SetActive(false);
    }

    public void Unload()
    {
        GameObject.Destroy(go);
        // Unload(true) also destroys objects loaded from the bundles, such as prefab; every entry
        // in assets must be an AssetBundle for this cast.
        for(int i=0;i<assets.Count;i++)
        {
            (assets[i] as AssetBundle).Unload(true);
        }
    }
}
