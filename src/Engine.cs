/*
 * Runs game startup from one scene component. Awake records the instance, and an outside call to
 * Init then sets up a persistent UI root, an effect container and the main camera, initializes
 * MassLoader and starts StartGame. StartGame is a strict chain of coroutines, each awaited before
 * the next: local config, an optional intro view, the start view, server config, config and client
 * hot updates, then the Lua framework. The DebugConsts values set by ReadConfig decide whether the
 * intro and both update steps run.
 */
using UnityEngine;
using System.Collections;
using System;
using LuaInterface;
using com.engine.massload;
using com.engine;
using System.Collections.Generic;

public class Engine : MonoBehaviour
{
	private static Engine _instance; 


	public string LogTagFilter;
	public GameObject UIRootGo;
	public GameObject effectPool;
	public GameObject uiEffectRoot;
	public Camera mainCamera;

	public static Engine instance {
		get {
			return _instance;
		}
	}
	/// <summary>
	/// set false when release
	/// </summary>
	public static bool IS_DEBUG = true;

	void Awake ()
	{

		_instance = this;
	}

	void Start ()
	{

	}

	/// <summary>
	/// Must run after Awake. GameObject.Find only sees active objects, so UIRoot and
	/// Container_Camera/Main Camera must be active in the scene.
	/// </summary>
	public void Init ()
	{
		UIRootGo = GameObject.Find ("UIRoot");
		DontDestroyOnLoad (UIRootGo);
		
		effectPool = new GameObject ("container_effect");
		NGUITools.SetLayer (effectPool, LayerMask.NameToLayer ("Default"));
		DontDestroyOnLoad (effectPool);
		
		mainCamera = GameObject.Find ("Container_Camera/Main Camera").GetComponent<Camera> ();	
		MassLoader.Instance.init ();
		StartCoroutine (StartGame ());
	}

	IEnumerator StartGame ()
	{
		yield return new WaitForEndOfFrame ();
		yield return StartCoroutine (ReadConfig (GameConsts.StreamingAssetsUrl + "config.txt"));	//读取配置文件
		yield return new WaitForEndOfFrame ();
		
		if (DebugConsts.LanguageVersion == 2) {
			StartAniView.Instance.InitGui ();
			yield return StartAniView.Instance.UpdateTexture ();
		}
		
		StartGameView.Instance.InitGui ();
		yield return StartGameView.Instance.EnterNext ();											//加载开始界面信息～
		yield return new WaitForEndOfFrame ();
		
		yield return StartCoroutine (ServerCfg.Request ());											//请求服务器配置文件
		yield return new WaitForEndOfFrame ();
		
		yield return StartCoroutine (CheckConfigUpdate ());											//检测热更新
		yield return new WaitForEndOfFrame ();
		
		yield return StartCoroutine (CheckUpdate ());
		yield return new WaitForEndOfFrame ();
		
		yield return StartCoroutine (StartLuaFrameWork ());											//热更新客户端，加载LUA框架
	}

	/// <summary>
	/// 读取配置文件
	/// </summary>
	/// <returns>The config.</returns>
	/// <param name="infile">Infile.</param>
	IEnumerator ReadConfig (string infile)
	{
		// Only Android reads the file; elsewhere DebugConsts keeps its current values. Each key is
		// read with its spelling as it stands and cast directly, so the config must hold all four.
		if (Application.platform == RuntimePlatform.Android) {
			WWW www = new WWW (infile);
			yield return www;
			if (www.isDone) {
				LitJson.JsonData jd = LitJson.JsonMapper.ToObject (www.text);
				Debug.Log ("cofnigtext:" + jd.ToJson ());
				DebugConsts.HotFix = (bool)jd ["openhotFix"];
				DebugConsts.PrintLog = (bool)jd ["opePrintlog"];
				DebugConsts.LanguageVersion = (int)jd ["LaguageVerison"];
				DebugConsts.StaServerUrl = jd ["staServerUrl"].ToString ();
				Debug.Log ("  DebugConsts.StaServerUrl:" + DebugConsts.StaServerUrl);
			}
			yield return null;
		}
		yield return null;
	}
	
	//检测热更新
	IEnumerator CheckConfigUpdate ()
	{
		if (DebugConsts.HotFix) {		
			bool configUpdateFinish = false;
			Action ConfigUpdateFinish = (() => {
				configUpdateFinish = true;
			});  

			// The callback is assigned through ConfigUpdate.Instance right after AddComponent, so
			// that instance must already be the new component. The loop then yields every frame
			// until the callback sets the flag, and startup waits for as long as it does not.
			this.gameObject.AddComponent<ConfigUpdate> ();
			ConfigUpdate.Instance.Callback = ConfigUpdateFinish;
			while (!configUpdateFinish) {
				yield return null;
			}

		}	
	}


	IEnumerator CheckUpdate ()
	{
		if (DebugConsts.HotFix) {		
			bool hoxFixFinished = false;
			Action HotFixFinish = (() => {
				hoxFixFinished = true;
			});  
			this.gameObject.AddComponent<ClientUpdate> ();
			ClientUpdate.Instance.Callback = HotFixFinish;
			while (!hoxFixFinished) {
				yield return null;
			}
		}	
	}


	//热更新客户端，启动LUA框架
	IEnumerator StartLuaFrameWork ()
	{
		// The end-of-frame wait lets the loading text show before the input handler is added, the
		// start view is unloaded and AppFacade starts.
		StartGameView.Instance.SetLoading ("加載遊戲資源（不耗流量）", 1f);
		yield return new WaitForEndOfFrame ();
		this.gameObject.AddComponent<com.game.InputEventHandler> ();
		StartGameView.Instance.Unload ();
		AppFacade.Instance.StartUp ();
	}
}
