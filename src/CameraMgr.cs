/*
 * Keeps a static reference to the first CameraMgr that is initialized, and caches the main camera
 * and the camera that renders the "NGUI" layer. Init can run twice, once from AppStart and again
 * from Start. The Instance check keeps the first instance, but both camera fields are refreshed on
 * every call.
 */
using UnityEngine;

public class CameraMgr : MonoBehaviour {

    public static CameraMgr Instance;

    public Camera MainCamera;
    public Camera UICamera;

    public CameraMgr()
    {
        
    }

    public void Init()
    {
        if (Instance == null)
        {
            Instance = this;
        }
        MainCamera = Camera.main;
        UICamera = NGUITools.FindCameraForLayer(LayerMask.NameToLayer("NGUI"));
    }

    void Start()
    {
        Init();
    }
}
