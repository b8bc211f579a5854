/*
 * Plays a startup frame animation under UIRoot/Container_Main. InitGui loads the prefab bundle and
 * queues textureNum frame textures. UpdateTexture runs on Engine.instance, since this class is not
 * a MonoBehaviour. It waits until every frame has arrived, shows one per frame, fades the black
 * cover and then calls Unload to free the object, bundle and textures.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;
using com.engine.massload;

public class StartAniView {

    private static StartAniView _instance;
    public GameObject go;
    public GameObject prefab ;
    List<Object> assets = new List<Object>();

    private UITexture texture;

    List<Texture2D> textures = new List<Texture2D>();

    private bool isOpen = false;

    private bool isLoadComplete = false;

    /// <summary>
    /// Frame count. LoadTexture requests indexes 00 through 76, and UpdateTexture plays this many
    /// frames.
    /// </summary>
    int textureNum = 77;

    TweenAlpha tweenAlphaBg;
    public static StartAniView Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new StartAniView();
            }
            return _instance;
        }
    }

    public void InitGui()
    {
        assets = new List<UnityEngine.Object>();
        // The bundle is kept in assets so Unload can free it together with the prefab.
        AssetBundle ab = AssetBundle.LoadFromFile(com.engine.massload.MassLoader.Instance.getAssetBundleLoaderPath("view/startani.ab") + "view/startani.ab");
        prefab = ab.LoadAsset("startani") as GameObject;
        assets.Add(ab);

        string name = "StartAni";
        go = GameObject.Find(name);
        // If a StartAni object already exists, no frames are loaded, no playback starts and isOpen
        // stays false.
        if (go != null)
        {
            return;
        }
        go = GameObject.Instantiate(prefab);
        go.name = "StartAni";
        go.transform.parent = GameObject.Find("UIRoot/Container_Main").transform;
        go.transform.localScale = Vector3.one;
        go.transform.localPosition = Vector3.zero;
        texture = go.transform.Find("ani").GetComponent<UITexture>();
        tweenAlphaBg = go.transform.Find("black").GetComponent<TweenAlpha>();
        LoadTexture();
        Engine.instance.StartCoroutine(UpdateTexture());
        isOpen = true;
    }

    //加载贴图
    void LoadTexture()
    {
        isLoadComplete = false;
        int loadNum = 0;
        string path = UrlHelp.GetTextureUrl("StartAni/Nornevik_000");

        for (int i = 0; i < textureNum; i++)
        {
            // Indexes are padded to two digits and appended to the path, so i = 5 gives
            // "..._00005" and i = 42 gives "..._00042".
            string a_index = (i >= 10 ? i.ToString() : "0" + i);
            LoaderItem loaderItem = LoaderItem.build(LoaderType.AssetBundle, path+a_index, (item) =>
            {
                // Frames are appended in callback order, which is the order UpdateTexture plays
                // them. The flag is set when the count reaches textureNum.
                textures.Add(item.asset as Texture2D);
                loadNum++;
                if(loadNum == textureNum)
                {
                    isLoadComplete = true;
                }
            }, failure: null, cache: false, unloadAB: true, data: null, storeLocal: false, level: LoadLevel.LEVEL_200);

            loaderItem.loadAssetSync = true;
            loaderItem.loadSync = true;

            MassLoader.Instance.Add(loaderItem);//表示加入后台的动态加载队列中。
        }
    }

    public IEnumerator UpdateTexture()
    {
        // Polls once per frame until every texture callback has run.
        while (!isLoadComplete)
            yield return 0;
        for(int i =0;i<textureNum;++i)
        {
            texture.mainTexture = textures[i];
            texture.gameObject.SetActive(false);
            texture.gameObject.SetActive(true);
            yield return 0;
        }
        // After the last frame the black cover fades over 0.3 s. The 0.5 s wait lets the fade
        // finish before Unload runs.
        tweenAlphaBg.duration = 0.3f;
        tweenAlphaBg.ResetToBeginning();
        tweenAlphaBg.PlayForward();
        yield return new WaitForSeconds(0.5f);
        Unload();
    }

    public bool IsOpen()
    {
        return this.isOpen;
    }

    /// <summary>
    /// Unload(true) also destroys the prefab loaded from the bundle. The lists are emptied, so a
    /// second call releases nothing twice.
    /// </summary>
    public void Unload()
    {
        GameObject.Destroy(go);
        for (int i = 0; i < assets.Count; i++)
        {
            (assets[i] as AssetBundle).Unload(true);
        }
        for (int i = 0; i < textures.Count; i++)
        {
            Resources.UnloadAsset(textures[i]);
        }
        assets.Clear();
        textures.Clear();
    }
}
