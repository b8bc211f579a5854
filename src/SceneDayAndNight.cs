using System.Collections.Generic;
using UnityEngine;
using com.game.Public.Message;
using com.game.scene;

public class SceneDayAndNight : MonoBehaviour {
    [System.Serializable]
    public class DayAndNightSceneData {
        public List<Texture2D> lightMapList = new List<Texture2D>();//探针贴图列表
        public List<string> lightMapPathList = new List<string>();//探针贴图路径列表
        public LightProbes lightProbes;//光探针数据
        public string lightProbesPath = string.Empty;//光探针数据路径
        public List<RendererInfo> rendererInfoList = new List<RendererInfo>();//渲染组件信息
        public UnityEngine.Rendering.AmbientMode ambientMode = UnityEngine.Rendering.AmbientMode.Skybox;//环境光模式AmbientMode
        public Color ambientColor = Color.white;//环境光Color
        public float ambientIntensity = 1.7f;//环境光照强度
        public UnityEngine.Rendering.SphericalHarmonicsL2 ambientProbe;//反射源sky box
        public UnityEngine.Rendering.DefaultReflectionMode reflectionMode = UnityEngine.Rendering.DefaultReflectionMode.Skybox;//反射源
        public int reflectionResolution = 128;//反射分辨率
        public int reflectionBounces = 1;//反射次数
        public float reflectionIntensity = 1.0f;//反射光照强度1.0f
        public List<BaseTagDeal> tagComs = new List<BaseTagDeal>();

        public DayAndNightSceneData() {

        }

        public DayAndNightSceneData(DayAndNightSceneData data) {
            if (data != null) {
                lightMapList = new List<Texture2D>(data.lightMapList);
                lightMapPathList = new List<string>(data.lightMapPathList);
                lightProbes = data.lightProbes;
                lightProbesPath = data.lightProbesPath;
                rendererInfoList = new List<RendererInfo>();
                for (int i = 0; i < data.rendererInfoList.Count; i++) {
                    RendererInfo info = new RendererInfo();
                    info.renderer = data.rendererInfoList[i].renderer;
                    info.lightmapIndex = data.rendererInfoList[i].lightmapIndex;
                    info.lightmapOffsetScale = data.rendererInfoList[i].lightmapOffsetScale;
                    info.rendererName = data.rendererInfoList[i].rendererName;
                    rendererInfoList.Add(info);
                }
                this.ambientMode = data.ambientMode;
                this.ambientColor = data.ambientColor;
                this.ambientIntensity = data.ambientIntensity;
                this.ambientProbe = data.ambientProbe;
                this.reflectionMode = data.reflectionMode;
                this.reflectionResolution = data.reflectionResolution;
                this.reflectionBounces = data.reflectionBounces;
                this.reflectionIntensity = data.reflectionIntensity;
            }
        }
        public void RefreshRender()
        {
            List<MeshRenderer> renderLst = new List<MeshRenderer>();
            GameObject map = GameObject.Find("map");
            for (int j = 0; j < map.transform.childCount; j++)
            {
                var child = map.transform.GetChild(j);
                if (child.name.Equals("Effect_map", System.StringComparison.CurrentCultureIgnoreCase) || child.name.Equals("effect", System.StringComparison.CurrentCultureIgnoreCase))
                    continue;
                var childRenderers = child.GetComponentsInChildren<MeshRenderer>(true);
                foreach (var render in childRenderers)
                {
                    renderLst.Add(render);
                }
            }
            if (renderLst.Count != rendererInfoList.Count)
                return;
            for (int i = 0; i < renderLst.Count; i++)
            {
                rendererInfoList[i].renderer = renderLst[i];
            }
        }
        public void RefreshTagComponents(DayAndNightType _type)
        {
            tagComs = new List<BaseTagDeal>();
            var all = Resources.FindObjectsOfTypeAll<BaseTagDeal>();
            for (int j = 0; j < all.Length; j++)
            {
                tagComs.Add(all[j]);
            }
        }

        [System.Serializable]
        public class RendererInfo {
            public Renderer renderer;
            public int lightmapIndex;
            public Vector4 lightmapOffsetScale;
            public string rendererName;

            public RendererInfo() {

            }

            public RendererInfo(Renderer _renderer) {
                renderer = null;
                lightmapIndex = _renderer.lightmapIndex;
                lightmapOffsetScale = _renderer.lightmapScaleOffset;
                rendererName = _renderer.gameObject.name;
            }
        }
    }

    [System.Serializable]
    public class DayDayAndNightData {
        public DayAndNightSceneData dayData;
        public DayAndNightSceneData nightData;
        public string name;
        public bool CheckData() {
            if (dayData == null || nightData == null) {
                Debug.LogError("data is null");
                return false;
            }
            if (dayData.rendererInfoList.Count != nightData.rendererInfoList.Count) {
                Debug.LogError(string.Format("两边渲染元素数目不对应,day:{0} night:{1}", dayData.rendererInfoList.Count, nightData.rendererInfoList.Count));
                int min = Mathf.Min(dayData.rendererInfoList.Count, nightData.rendererInfoList.Count);
                for (int i = 0; i < min; i++) {
                    string dayNameString = dayData.rendererInfoList[i].rendererName;
                    string nightName = nightData.rendererInfoList[i].rendererName;
                    if (dayNameString != nightName) {
                        Debug.LogError(string.Format("不对应元素,day:{0} night:{1},编号:{2}", dayNameString, nightName, i + 1));
                        break;
                    }
                    if (i == min - 1) {
                        Debug.LogError(string.Format("元素Name:{0},day:{1} night:{2}", dayNameString, dayData.rendererInfoList[i].rendererName, nightData.rendererInfoList[i].rendererName));
                    }
                }
                return false;
            }
            for (int i = 0; i < dayData.rendererInfoList.Count; i++) {
                string dayNameString = dayData.rendererInfoList[i].rendererName;
                string nightName = nightData.rendererInfoList[i].rendererName;
                if (dayNameString != nightName) {
                    Debug.LogError(string.Format("两边渲染元素不对应,day:{0} night:{1}", dayNameString, nightName));
                    return false;
                }
            }
            return true;
        }
        public void ExportDayData() {
            ExportData(DayAndNightType.day);
        }
        public void ExportNightData() {
            ExportData(DayAndNightType.night);
        }

        public void ExportData(DayAndNightType type) {
            GameObject map_data = GameObject.Find("mapdata");
            if(map_data == null)
            {
                map_data = new GameObject("mapdata");
                map_data.transform.parent = null;
            }
            Transform tran = map_data.transform.FindChild("day_and_night");
            if (tran != null) {
                DestroyImmediate(tran.gameObject);
            }
            GameObject go_new = new GameObject("day_and_night");
            go_new.transform.SetParent(map_data.transform);
            go_new.transform.SetAsLastSibling();
            SceneDayAndNight smdn = go_new.AddComponent<SceneDayAndNight>();
            smdn.data = new DayDayAndNightData();
            smdn.data.dayData = new DayAndNightSceneData(dayData);
            smdn.data.nightData = new DayAndNightSceneData(nightData);
            smdn.data.dayData.RefreshRender();
            smdn.data.nightData.RefreshRender();
            smdn.data.dayData.RefreshTagComponents(DayAndNightType.day);
            smdn.data.nightData.RefreshTagComponents(DayAndNightType.night);
            smdn.data.name = name;
            smdn.type = type;
        }
    }

    public DayDayAndNightData data;
    DayAndNightType _type;
    public DayAndNightType type = DayAndNightType.day;//当前地图昼夜
    List<GameObject> staticBatch_objs = new List<GameObject>();

    public void SwitchDay(System.Action callBack) {
        Switch(DayAndNightType.day, callBack);
    }

    public void SwitchNight(System.Action callBack) {
        Switch(DayAndNightType.night, callBack);
    }

    public void Switch(DayAndNightType _type, System.Action callBack) {
        this._type = _type;
        DayAndNightSceneData dn_data = GetDNData(this._type);
        if (dn_data == null)
            return;
        if (data.name != SceneParser.Instance.AssetsId)
        {
#if UNITY_EDITOR|| COMMON_TEST
            CMessageBox.Show("收到日夜替换信息，但是和场景id对不上，来自执行脚本设置场景:" + SceneParser.Instance.AssetsId + ",场景设置需要日夜替换的文件id:"+data.name);
#endif
            return;
        }
        type = _type;
        LightmapData[] _lightmaps = new LightmapData[dn_data.lightMapList.Count];
        for (int i = 0; i < dn_data.lightMapList.Count; i++) {
            _lightmaps[i] = new LightmapData();
            _lightmaps[i].lightmapFar = dn_data.lightMapList[i];
        }
        LightmapSettings.lightmaps = _lightmaps;
        LightmapSettings.lightProbes = dn_data.lightProbes;
        staticBatch_objs = new List<GameObject>();
        Dictionary<string, Material> materialCache = new Dictionary<string, Material>();
        for (int i = 0; i < dn_data.rendererInfoList.Count; i++) {
            DayAndNightSceneData.RendererInfo info = dn_data.rendererInfoList[i];
            Renderer renderer = info.renderer;
            if (renderer != null && renderer.lightmapIndex != -1)
            {
                renderer.lightmapIndex = info.lightmapIndex;
                renderer.lightmapScaleOffset = info.lightmapOffsetScale;
                if (renderer.sharedMaterials.Length == 1) {
                    staticBatch_objs.Add(info.renderer.gameObject);
                }
            }
        }
        RenderSettings.ambientMode = dn_data.ambientMode;
        RenderSettings.ambientLight = dn_data.ambientColor;
        RenderSettings.ambientIntensity = dn_data.ambientIntensity;
        RenderSettings.ambientProbe = dn_data.ambientProbe;
        RenderSettings.defaultReflectionMode = dn_data.reflectionMode;
        RenderSettings.defaultReflectionResolution = dn_data.reflectionResolution;
        RenderSettings.reflectionBounces = dn_data.reflectionBounces;
        RenderSettings.reflectionIntensity = dn_data.reflectionIntensity;
        if (data.dayData != null)
        {
            foreach (var com in data.dayData.tagComs)
            {
                if(com != null)
                    com.Excute(_type);
            }
        }
        if (data.nightData != null)
        {
            foreach (var com in data.nightData.tagComs)
            {
                if (com != null)
                    com.Excute(_type);
            }
        }
        if (callBack != null) {
            callBack();
        }
    }

    public void StaticBatching() {
        // The current state is type (Switch sets _type before refusing data of another map).
        DayAndNightSceneData dn_data = GetDNData(type);
        if (dn_data == null)
            return;
        if (data.name != SceneParser.Instance.AssetsId)
        {
#if UNITY_EDITOR|| COMMON_TEST
            CMessageBox.Show("收到静态合批信息，但是和场景id对不上，来自执行脚本设置场景:" + SceneParser.Instance.AssetsId + ",场景设置需要日夜替换的文件id:" + data.name);
#endif
            return;
        }
        if (staticBatch_objs.Count == 0 || staticBatch_objs[0] == null)
            return;
        GameObject batchRoot = new GameObject("static_batch");
        FollowTarget followTar = batchRoot.AddComponent<FollowTarget>();
        Transform tran = staticBatch_objs[0].transform;
        while (true) {
            if (tran.parent != null) {
                tran = tran.parent;
            } else {
                break;
            }
        }
        followTar.Target = tran;
        for (int i = 0; i < staticBatch_objs.Count; i++) {
            staticBatch_objs[i].transform.SetParent(batchRoot.transform);
        }
        StaticBatchingUtility.Combine(batchRoot);
    }

    public List<string> GetLightMapPathList(DayAndNightType _type) {
        List<string> list = new List<string>();
        DayAndNightSceneData dn_data = GetDNData(_type);
        if (dn_data != null) {
            list = new List<string>(dn_data.lightMapPathList);
        }
        return list;
    }

    public string GetLightProbesPath(DayAndNightType _type) {
        DayAndNightSceneData dn_data = GetDNData(_type);
        return dn_data != null ? dn_data.lightProbesPath : string.Empty;
    }

    public void SetLightMap(DayAndNightType _type, System.Collections.ArrayList _arrTexture) {
        DayAndNightSceneData dn_data = GetDNData(_type);
        if (dn_data == null || _arrTexture == null) {
            return;
        }
        if (dn_data.lightMapList.Count > 0) {
            return;
        }
        dn_data.lightMapList = new List<Texture2D>();
        for (int i = 0; i < _arrTexture.Count; i++) {
            dn_data.lightMapList.Add(_arrTexture[i] as Texture2D);
        }
    }

    public void SetLightProbes(DayAndNightType _type, UnityEngine.Object _probes) {
        DayAndNightSceneData dn_data = GetDNData(_type);
        if (dn_data == null) {
            return;
        }
        if (dn_data.lightProbes != null) {
            return;
        }
        dn_data.lightProbes = Object.Instantiate(_probes) as LightProbes;
    }

    public void ReleaseLightMap(DayAndNightType _type) {
        DayAndNightSceneData dn_data = GetDNData(_type);
        //释放贴图
        foreach (var item in dn_data.lightMapList) {
            Resources.UnloadAsset(item);
        }
    }

    DayAndNightSceneData GetDNData(DayAndNightType _type) {
        DayAndNightSceneData dn_data = null;
        if (_type == DayAndNightType.day) {
            dn_data = data.dayData;
        } else if (_type == DayAndNightType.night) {
            dn_data = data.nightData;
        }
        return dn_data;
    }

    void OnDestroy() {
        // Releases the light maps of the current state, type (not _type, set also by a refused Switch).
        ReleaseLightMap(type);
    }
}
