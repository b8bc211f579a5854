public partial class DelegateFactory
{
    /// <summary>
    /// Register fills four parallel registries for the same 76 delegate types: the dict keyed by
    /// Type, then LuaInterface.DelegateTraits&lt;T&gt;, TypeTraits&lt;T&gt; and
    /// StackTraits&lt;T&gt; for each T. Every type appears once in each group, in the same order.
    /// Adding or removing a delegate type therefore means changing four lines, one per group.
    /// Otherwise the type is found through one registry and not through the others. Register
    /// returns nothing. Its whole effect is on these shared static tables, so it has to run before
    /// anything reads them.
    /// </summary>
    public static void Register()
    {
        // Clearing dict first means a second call to Register rebuilds the table from scratch.
        // Without it, the same 76 keys would be added a second time on top of the entries left
        // from the earlier call. The StackTraits group at the end uses plain assignment, so a
        // repeated call simply overwrites those values.
        dict.Clear();
        // Keys match by exact Type, and delegate types are sealed, so an entry serves only the one
        // delegate type named in typeof. System.Action here and UnityAction on the next line have
        // the same shape: no parameters and no return value. They are still different types, so
        // each needs its own entry. Each value is a new DelegateCreate wrapping the factory method
        // named after its type.
        dict.Add(typeof(System.Action), new DelegateFactory.DelegateCreate(factory.System_Action));
// UnityAction is the Unity delegate that UnityEvent.AddListener takes. It gets its own key because
// a System.Action instance cannot be assigned where a UnityAction is required, even though the two
// signatures match.
dict.Add(typeof(UnityEngine.Events.UnityAction), new DelegateFactory.DelegateCreate(factory.UnityEngine_Events_UnityAction));
// Closed generic types are distinct Type objects, so Predicate<int> here, Predicate<object> and
// Predicate<string> further down are three separate keys. There is no entry for the open
// Predicate<> form. A Predicate over any element type not named in this method therefore has no
// entry in dict.
dict.Add(typeof(System.Predicate<System.Int32>), new DelegateFactory.DelegateCreate(factory.System_Predicate_int));
// The compiler cannot catch a wrong pairing in this group, because every factory method is wrapped
// in the same DelegateCreate type. Pairing typeof(System.Action<System.Int32>) with
// factory.System_Predicate_int would compile just as well. Only the matching names keep key and
// factory aligned.
dict.Add(typeof(System.Action<System.Int32>), new DelegateFactory.DelegateCreate(factory.System_Action_int));
dict.Add(typeof(System.Comparison<System.Int32>), new DelegateFactory.DelegateCreate(factory.System_Comparison_int));
// Factory method names take the type's full name, turn the dots into underscores and append the
// generic arguments, with System.Int32 written as int. For example, Func<System.Int32,
// System.Int32> becomes System_Func_int_int here. It becomes Check_System_Func_int_int in the
// TypeTraits group and Push_System_Func_int_int in the StackTraits group. Following the same
// pattern for a new type makes its four lines easy to match.
dict.Add(typeof(System.Func<System.Int32, System.Int32>), new DelegateFactory.DelegateCreate(factory.System_Func_int_int));
// Camera.CameraCallback is the Unity delegate that receives a Camera. Its key is the nested type,
// written with its declaring class, so it cannot collide with another class's delegate of the same
// simple name.
dict.Add(typeof(UnityEngine.Camera.CameraCallback), new DelegateFactory.DelegateCreate(factory.UnityEngine_Camera_CameraCallback));
// Application.LogCallback receives a log message, its stack trace and a LogType.
// AdvertisingIdentifierCallback on the next line receives an identifier string, a tracking flag
// and an error message. Both are engine-defined delegates, so these keys come from UnityEngine
// rather than from the program's own types.
dict.Add(typeof(UnityEngine.Application.LogCallback), new DelegateFactory.DelegateCreate(factory.UnityEngine_Application_LogCallback));
dict.Add(typeof(UnityEngine.Application.AdvertisingIdentifierCallback), new DelegateFactory.DelegateCreate(factory.UnityEngine_Application_AdvertisingIdentifierCallback));
// The two AudioClip entries cover the delegates Unity uses for a clip fed from code.
// PCMReaderCallback receives a float array to fill with samples. PCMSetPositionCallback receives
// the new sample position as an int.
dict.Add(typeof(UnityEngine.AudioClip.PCMReaderCallback), new DelegateFactory.DelegateCreate(factory.UnityEngine_AudioClip_PCMReaderCallback));
dict.Add(typeof(UnityEngine.AudioClip.PCMSetPositionCallback), new DelegateFactory.DelegateCreate(factory.UnityEngine_AudioClip_PCMSetPositionCallback));
// MemberFilter and TypeFilter are the System.Reflection filters. Each returns bool for a candidate
// member or type plus a filter-criteria object. Their two-parameter signatures do not fit
// Predicate<T>, so they are registered as their own delegate types.
dict.Add(typeof(System.Reflection.MemberFilter), new DelegateFactory.DelegateCreate(factory.System_Reflection_MemberFilter));
dict.Add(typeof(System.Reflection.TypeFilter), new DelegateFactory.DelegateCreate(factory.System_Reflection_TypeFilter));
// DataReceivedEventHandler and EventHandler both take a sender object and an event-arguments
// object. System.EventHandler uses plain EventArgs, while the Diagnostics handler uses
// DataReceivedEventArgs, so they are different types with separate entries.
dict.Add(typeof(System.Diagnostics.DataReceivedEventHandler), new DelegateFactory.DelegateCreate(factory.System_Diagnostics_DataReceivedEventHandler));
dict.Add(typeof(System.EventHandler), new DelegateFactory.DelegateCreate(factory.System_EventHandler));
// From here on, the keys are delegate types nested in the program's UI classes, written as
// Class.Delegate. Several classes reuse a nested name. UIGrid.OnReposition and
// UITable.OnReposition are two distinct Type keys with two distinct factory methods, and so are
// UICamera.VoidDelegate and UIEventListener.VoidDelegate.
dict.Add(typeof(UIPanel.OnGeometryUpdated), new DelegateFactory.DelegateCreate(factory.UIPanel_OnGeometryUpdated));
dict.Add(typeof(UIPanel.OnClippingMoved), new DelegateFactory.DelegateCreate(factory.UIPanel_OnClippingMoved));
dict.Add(typeof(UIWidget.OnDimensionsChanged), new DelegateFactory.DelegateCreate(factory.UIWidget_OnDimensionsChanged));
dict.Add(typeof(UIWidget.OnPostFillCallback), new DelegateFactory.DelegateCreate(factory.UIWidget_OnPostFillCallback));
dict.Add(typeof(UIDrawCall.OnRenderCallback), new DelegateFactory.DelegateCreate(factory.UIDrawCall_OnRenderCallback));
dict.Add(typeof(UIWidget.HitCheck), new DelegateFactory.DelegateCreate(factory.UIWidget_HitCheck));
dict.Add(typeof(UIInput.OnValidate), new DelegateFactory.DelegateCreate(factory.UIInput_OnValidate));
dict.Add(typeof(UIGrid.OnReposition), new DelegateFactory.DelegateCreate(factory.UIGrid_OnReposition));
// Comparison<Transform> is the only Transform entry. Unlike int, UISpriteData and the other
// element types further down, Transform has no matching Predicate or Action line.
dict.Add(typeof(System.Comparison<UnityEngine.Transform>), new DelegateFactory.DelegateCreate(factory.System_Comparison_UnityEngine_Transform));
dict.Add(typeof(UITable.OnReposition), new DelegateFactory.DelegateCreate(factory.UITable_OnReposition));
dict.Add(typeof(UIScrollView.OnDragNotification), new DelegateFactory.DelegateCreate(factory.UIScrollView_OnDragNotification));
// Fifteen consecutive entries, ending with GetTouchCallback, are UICamera's nested delegate types.
// Each gets its own key even where two of them might share a parameter list, because each declared
// delegate is its own type.
dict.Add(typeof(UICamera.GetKeyStateFunc), new DelegateFactory.DelegateCreate(factory.UICamera_GetKeyStateFunc));
dict.Add(typeof(UICamera.GetAxisFunc), new DelegateFactory.DelegateCreate(factory.UICamera_GetAxisFunc));
dict.Add(typeof(UICamera.GetAnyKeyFunc), new DelegateFactory.DelegateCreate(factory.UICamera_GetAnyKeyFunc));
dict.Add(typeof(UICamera.OnScreenResize), new DelegateFactory.DelegateCreate(factory.UICamera_OnScreenResize));
dict.Add(typeof(UICamera.OnCustomInput), new DelegateFactory.DelegateCreate(factory.UICamera_OnCustomInput));
dict.Add(typeof(UICamera.OnSchemeChange), new DelegateFactory.DelegateCreate(factory.UICamera_OnSchemeChange));
// UICamera.VoidDelegate is keyed separately from UIEventListener.VoidDelegate further down. A
// lookup in dict by one of these Types does not find the DelegateCreate stored under the other.
dict.Add(typeof(UICamera.VoidDelegate), new DelegateFactory.DelegateCreate(factory.UICamera_VoidDelegate));
dict.Add(typeof(UICamera.BoolDelegate), new DelegateFactory.DelegateCreate(factory.UICamera_BoolDelegate));
dict.Add(typeof(UICamera.FloatDelegate), new DelegateFactory.DelegateCreate(factory.UICamera_FloatDelegate));
dict.Add(typeof(UICamera.VectorDelegate), new DelegateFactory.DelegateCreate(factory.UICamera_VectorDelegate));
dict.Add(typeof(UICamera.ObjectDelegate), new DelegateFactory.DelegateCreate(factory.UICamera_ObjectDelegate));
dict.Add(typeof(UICamera.KeyCodeDelegate), new DelegateFactory.DelegateCreate(factory.UICamera_KeyCodeDelegate));
dict.Add(typeof(UICamera.MoveDelegate), new DelegateFactory.DelegateCreate(factory.UICamera_MoveDelegate));
dict.Add(typeof(UICamera.GetTouchCountCallback), new DelegateFactory.DelegateCreate(factory.UICamera_GetTouchCountCallback));
dict.Add(typeof(UICamera.GetTouchCallback), new DelegateFactory.DelegateCreate(factory.UICamera_GetTouchCallback));
dict.Add(typeof(UIToggle.Validate), new DelegateFactory.DelegateCreate(factory.UIToggle_Validate));
dict.Add(typeof(UIProgressBar.OnDragFinished), new DelegateFactory.DelegateCreate(factory.UIProgressBar_OnDragFinished));
dict.Add(typeof(UIPopupList.LegacyEvent), new DelegateFactory.DelegateCreate(factory.UIPopupList_LegacyEvent));
// Predicate, Action and Comparison over one element type appear together here for UISpriteData.
// The same triple appears for int, object, Vector3, string, GameObject, LoadTex and LoadTexItem.
// These are the delegate types that List<T>.Find and FindAll, ForEach and Sort take, and each of
// those element types gets all three.
dict.Add(typeof(System.Predicate<UISpriteData>), new DelegateFactory.DelegateCreate(factory.System_Predicate_UISpriteData));
dict.Add(typeof(System.Action<UISpriteData>), new DelegateFactory.DelegateCreate(factory.System_Action_UISpriteData));
dict.Add(typeof(System.Comparison<UISpriteData>), new DelegateFactory.DelegateCreate(factory.System_Comparison_UISpriteData));
dict.Add(typeof(EventDelegate.Callback), new DelegateFactory.DelegateCreate(factory.EventDelegate_Callback));
dict.Add(typeof(UIFollowTarget.OnVisibilityChange), new DelegateFactory.DelegateCreate(factory.UIFollowTarget_OnVisibilityChange));
// Action<NotiData> and Action<SimpleJson.JsonObject> on the next line are registered only in their
// Action form. This method has no Predicate or Comparison entry over either type.
dict.Add(typeof(System.Action<NotiData>), new DelegateFactory.DelegateCreate(factory.System_Action_NotiData));
dict.Add(typeof(System.Action<SimpleJson.JsonObject>), new DelegateFactory.DelegateCreate(factory.System_Action_SimpleJson_JsonObject));
// Action<object> does not cover Action<string> or Action<GameObject>. Types are compared exactly,
// and typeof(Action<object>) is not equal to typeof(Action<string>), even though Action is
// contravariant in its parameter. That is why the string and GameObject triples have their own
// lines.
dict.Add(typeof(System.Predicate<System.Object>), new DelegateFactory.DelegateCreate(factory.System_Predicate_object));
dict.Add(typeof(System.Action<System.Object>), new DelegateFactory.DelegateCreate(factory.System_Action_object));
dict.Add(typeof(System.Comparison<System.Object>), new DelegateFactory.DelegateCreate(factory.System_Comparison_object));
dict.Add(typeof(com.game.scene.SceneParser.MapLoadCallback), new DelegateFactory.DelegateCreate(factory.com_game_scene_SceneParser_MapLoadCallback));
// Vector3 is a value type, so its Predicate, Action and Comparison are closed types distinct from
// the object versions above. Delegate variance never applies to value-type arguments, so a
// Predicate<object> cannot be used as a Predicate<Vector3> in any case.
dict.Add(typeof(System.Predicate<UnityEngine.Vector3>), new DelegateFactory.DelegateCreate(factory.System_Predicate_UnityEngine_Vector3));
dict.Add(typeof(System.Action<UnityEngine.Vector3>), new DelegateFactory.DelegateCreate(factory.System_Action_UnityEngine_Vector3));
dict.Add(typeof(System.Comparison<UnityEngine.Vector3>), new DelegateFactory.DelegateCreate(factory.System_Comparison_UnityEngine_Vector3));
dict.Add(typeof(System.Predicate<System.String>), new DelegateFactory.DelegateCreate(factory.System_Predicate_string));
dict.Add(typeof(System.Action<System.String>), new DelegateFactory.DelegateCreate(factory.System_Action_string));
dict.Add(typeof(System.Comparison<System.String>), new DelegateFactory.DelegateCreate(factory.System_Comparison_string));
dict.Add(typeof(System.Predicate<UnityEngine.GameObject>), new DelegateFactory.DelegateCreate(factory.System_Predicate_UnityEngine_GameObject));
dict.Add(typeof(System.Action<UnityEngine.GameObject>), new DelegateFactory.DelegateCreate(factory.System_Action_UnityEngine_GameObject));
dict.Add(typeof(System.Comparison<UnityEngine.GameObject>), new DelegateFactory.DelegateCreate(factory.System_Comparison_UnityEngine_GameObject));
dict.Add(typeof(com.engine.massload.LoadCompleteDelegate), new DelegateFactory.DelegateCreate(factory.com_engine_massload_LoadCompleteDelegate));
dict.Add(typeof(com.engine.massload.LoadFailureDelegate), new DelegateFactory.DelegateCreate(factory.com_engine_massload_LoadFailureDelegate));
dict.Add(typeof(com.engine.massload.LoadProcessDelegate), new DelegateFactory.DelegateCreate(factory.com_engine_massload_LoadProcessDelegate));
dict.Add(typeof(QualeNex.ValueTweener.EventValueChange), new DelegateFactory.DelegateCreate(factory.QualeNex_ValueTweener_EventValueChange));
dict.Add(typeof(CatchScreenTexture.DelegateCaptureTexture), new DelegateFactory.DelegateCreate(factory.CatchScreenTexture_DelegateCaptureTexture));
// This is the last entry that is not a generic System delegate. UIEventListener.VoidDelegate gets
// its own Type key and its own factory method, separate from UICamera.VoidDelegate.
dict.Add(typeof(UIEventListener.VoidDelegate), new DelegateFactory.DelegateCreate(factory.UIEventListener_VoidDelegate));
dict.Add(typeof(System.Predicate<LoadTex>), new DelegateFactory.DelegateCreate(factory.System_Predicate_LoadTex));
dict.Add(typeof(System.Action<LoadTex>), new DelegateFactory.DelegateCreate(factory.System_Action_LoadTex));
dict.Add(typeof(System.Comparison<LoadTex>), new DelegateFactory.DelegateCreate(factory.System_Comparison_LoadTex));
dict.Add(typeof(System.Predicate<LoadTexItem>), new DelegateFactory.DelegateCreate(factory.System_Predicate_LoadTexItem));
dict.Add(typeof(System.Action<LoadTexItem>), new DelegateFactory.DelegateCreate(factory.System_Action_LoadTexItem));
// This is the last dict entry. After it, dict holds 76 keys, one per delegate type, each paired
// with its own DelegateCreate instance.
dict.Add(typeof(System.Comparison<LoadTexItem>), new DelegateFactory.DelegateCreate(factory.System_Comparison_LoadTexItem));
        // The second group hands the same factory methods to LuaInterface.DelegateTraits<T>.Init.
        // DelegateTraits is generic, so each closed type, such as DelegateTraits<System.Action>,
        // has its own static state. Registration here is therefore per type argument and
        // independent of dict. Each line builds a new DelegateCreate, separate from the one stored
        // in dict for the same type, but wrapping the same factory method.
        LuaInterface.DelegateTraits<System.Action>.Init(new DelegateFactory.DelegateCreate(factory.System_Action));
// This group mirrors the dict group line for line. Comparing a DelegateTraits line with the dict
// line at the same position checks that no type was skipped and none was paired with another
// type's factory method. As in dict, the DelegateCreate wrapper lets a wrong pairing compile.
LuaInterface.DelegateTraits<UnityEngine.Events.UnityAction>.Init(new DelegateFactory.DelegateCreate(factory.UnityEngine_Events_UnityAction));
LuaInterface.DelegateTraits<System.Predicate<System.Int32>>.Init(new DelegateFactory.DelegateCreate(factory.System_Predicate_int));
LuaInterface.DelegateTraits<System.Action<System.Int32>>.Init(new DelegateFactory.DelegateCreate(factory.System_Action_int));
LuaInterface.DelegateTraits<System.Comparison<System.Int32>>.Init(new DelegateFactory.DelegateCreate(factory.System_Comparison_int));
LuaInterface.DelegateTraits<System.Func<System.Int32, System.Int32>>.Init(new DelegateFactory.DelegateCreate(factory.System_Func_int_int));
LuaInterface.DelegateTraits<UnityEngine.Camera.CameraCallback>.Init(new DelegateFactory.DelegateCreate(factory.UnityEngine_Camera_CameraCallback));
LuaInterface.DelegateTraits<UnityEngine.Application.LogCallback>.Init(new DelegateFactory.DelegateCreate(factory.UnityEngine_Application_LogCallback));
LuaInterface.DelegateTraits<UnityEngine.Application.AdvertisingIdentifierCallback>.Init(new DelegateFactory.DelegateCreate(factory.UnityEngine_Application_AdvertisingIdentifierCallback));
LuaInterface.DelegateTraits<UnityEngine.AudioClip.PCMReaderCallback>.Init(new DelegateFactory.DelegateCreate(factory.UnityEngine_AudioClip_PCMReaderCallback));
LuaInterface.DelegateTraits<UnityEngine.AudioClip.PCMSetPositionCallback>.Init(new DelegateFactory.DelegateCreate(factory.UnityEngine_AudioClip_PCMSetPositionCallback));
LuaInterface.DelegateTraits<System.Reflection.MemberFilter>.Init(new DelegateFactory.DelegateCreate(factory.System_Reflection_MemberFilter));
LuaInterface.DelegateTraits<System.Reflection.TypeFilter>.Init(new DelegateFactory.DelegateCreate(factory.System_Reflection_TypeFilter));
LuaInterface.DelegateTraits<System.Diagnostics.DataReceivedEventHandler>.Init(new DelegateFactory.DelegateCreate(factory.System_Diagnostics_DataReceivedEventHandler));
LuaInterface.DelegateTraits<System.EventHandler>.Init(new DelegateFactory.DelegateCreate(factory.System_EventHandler));
LuaInterface.DelegateTraits<UIPanel.OnGeometryUpdated>.Init(new DelegateFactory.DelegateCreate(factory.UIPanel_OnGeometryUpdated));
LuaInterface.DelegateTraits<UIPanel.OnClippingMoved>.Init(new DelegateFactory.DelegateCreate(factory.UIPanel_OnClippingMoved));
LuaInterface.DelegateTraits<UIWidget.OnDimensionsChanged>.Init(new DelegateFactory.DelegateCreate(factory.UIWidget_OnDimensionsChanged));
LuaInterface.DelegateTraits<UIWidget.OnPostFillCallback>.Init(new DelegateFactory.DelegateCreate(factory.UIWidget_OnPostFillCallback));
LuaInterface.DelegateTraits<UIDrawCall.OnRenderCallback>.Init(new DelegateFactory.DelegateCreate(factory.UIDrawCall_OnRenderCallback));
LuaInterface.DelegateTraits<UIWidget.HitCheck>.Init(new DelegateFactory.DelegateCreate(factory.UIWidget_HitCheck));
LuaInterface.DelegateTraits<UIInput.OnValidate>.Init(new DelegateFactory.DelegateCreate(factory.UIInput_OnValidate));
LuaInterface.DelegateTraits<UIGrid.OnReposition>.Init(new DelegateFactory.DelegateCreate(factory.UIGrid_OnReposition));
LuaInterface.DelegateTraits<System.Comparison<UnityEngine.Transform>>.Init(new DelegateFactory.DelegateCreate(factory.System_Comparison_UnityEngine_Transform));
LuaInterface.DelegateTraits<UITable.OnReposition>.Init(new DelegateFactory.DelegateCreate(factory.UITable_OnReposition));
LuaInterface.DelegateTraits<UIScrollView.OnDragNotification>.Init(new DelegateFactory.DelegateCreate(factory.UIScrollView_OnDragNotification));
LuaInterface.DelegateTraits<UICamera.GetKeyStateFunc>.Init(new DelegateFactory.DelegateCreate(factory.UICamera_GetKeyStateFunc));
LuaInterface.DelegateTraits<UICamera.GetAxisFunc>.Init(new DelegateFactory.DelegateCreate(factory.UICamera_GetAxisFunc));
LuaInterface.DelegateTraits<UICamera.GetAnyKeyFunc>.Init(new DelegateFactory.DelegateCreate(factory.UICamera_GetAnyKeyFunc));
LuaInterface.DelegateTraits<UICamera.OnScreenResize>.Init(new DelegateFactory.DelegateCreate(factory.UICamera_OnScreenResize));
LuaInterface.DelegateTraits<UICamera.OnCustomInput>.Init(new DelegateFactory.DelegateCreate(factory.UICamera_OnCustomInput));
LuaInterface.DelegateTraits<UICamera.OnSchemeChange>.Init(new DelegateFactory.DelegateCreate(factory.UICamera_OnSchemeChange));
// DelegateTraits<UICamera.VoidDelegate> and DelegateTraits<UIEventListener.VoidDelegate> further
// down are different closed types with separate static state. Initialising one leaves the other
// untouched, so both lines are needed.
LuaInterface.DelegateTraits<UICamera.VoidDelegate>.Init(new DelegateFactory.DelegateCreate(factory.UICamera_VoidDelegate));
LuaInterface.DelegateTraits<UICamera.BoolDelegate>.Init(new DelegateFactory.DelegateCreate(factory.UICamera_BoolDelegate));
LuaInterface.DelegateTraits<UICamera.FloatDelegate>.Init(new DelegateFactory.DelegateCreate(factory.UICamera_FloatDelegate));
LuaInterface.DelegateTraits<UICamera.VectorDelegate>.Init(new DelegateFactory.DelegateCreate(factory.UICamera_VectorDelegate));
LuaInterface.DelegateTraits<UICamera.ObjectDelegate>.Init(new DelegateFactory.DelegateCreate(factory.UICamera_ObjectDelegate));
LuaInterface.DelegateTraits<UICamera.KeyCodeDelegate>.Init(new DelegateFactory.DelegateCreate(factory.UICamera_KeyCodeDelegate));
LuaInterface.DelegateTraits<UICamera.MoveDelegate>.Init(new DelegateFactory.DelegateCreate(factory.UICamera_MoveDelegate));
LuaInterface.DelegateTraits<UICamera.GetTouchCountCallback>.Init(new DelegateFactory.DelegateCreate(factory.UICamera_GetTouchCountCallback));
LuaInterface.DelegateTraits<UICamera.GetTouchCallback>.Init(new DelegateFactory.DelegateCreate(factory.UICamera_GetTouchCallback));
LuaInterface.DelegateTraits<UIToggle.Validate>.Init(new DelegateFactory.DelegateCreate(factory.UIToggle_Validate));
LuaInterface.DelegateTraits<UIProgressBar.OnDragFinished>.Init(new DelegateFactory.DelegateCreate(factory.UIProgressBar_OnDragFinished));
LuaInterface.DelegateTraits<UIPopupList.LegacyEvent>.Init(new DelegateFactory.DelegateCreate(factory.UIPopupList_LegacyEvent));
LuaInterface.DelegateTraits<System.Predicate<UISpriteData>>.Init(new DelegateFactory.DelegateCreate(factory.System_Predicate_UISpriteData));
LuaInterface.DelegateTraits<System.Action<UISpriteData>>.Init(new DelegateFactory.DelegateCreate(factory.System_Action_UISpriteData));
LuaInterface.DelegateTraits<System.Comparison<UISpriteData>>.Init(new DelegateFactory.DelegateCreate(factory.System_Comparison_UISpriteData));
LuaInterface.DelegateTraits<EventDelegate.Callback>.Init(new DelegateFactory.DelegateCreate(factory.EventDelegate_Callback));
LuaInterface.DelegateTraits<UIFollowTarget.OnVisibilityChange>.Init(new DelegateFactory.DelegateCreate(factory.UIFollowTarget_OnVisibilityChange));
LuaInterface.DelegateTraits<System.Action<NotiData>>.Init(new DelegateFactory.DelegateCreate(factory.System_Action_NotiData));
LuaInterface.DelegateTraits<System.Action<SimpleJson.JsonObject>>.Init(new DelegateFactory.DelegateCreate(factory.System_Action_SimpleJson_JsonObject));
LuaInterface.DelegateTraits<System.Predicate<System.Object>>.Init(new DelegateFactory.DelegateCreate(factory.System_Predicate_object));
LuaInterface.DelegateTraits<System.Action<System.Object>>.Init(new DelegateFactory.DelegateCreate(factory.System_Action_object));
LuaInterface.DelegateTraits<System.Comparison<System.Object>>.Init(new DelegateFactory.DelegateCreate(factory.System_Comparison_object));
LuaInterface.DelegateTraits<com.game.scene.SceneParser.MapLoadCallback>.Init(new DelegateFactory.DelegateCreate(factory.com_game_scene_SceneParser_MapLoadCallback));
LuaInterface.DelegateTraits<System.Predicate<UnityEngine.Vector3>>.Init(new DelegateFactory.DelegateCreate(factory.System_Predicate_UnityEngine_Vector3));
LuaInterface.DelegateTraits<System.Action<UnityEngine.Vector3>>.Init(new DelegateFactory.DelegateCreate(factory.System_Action_UnityEngine_Vector3));
LuaInterface.DelegateTraits<System.Comparison<UnityEngine.Vector3>>.Init(new DelegateFactory.DelegateCreate(factory.System_Comparison_UnityEngine_Vector3));
LuaInterface.DelegateTraits<System.Predicate<System.String>>.Init(new DelegateFactory.DelegateCreate(factory.System_Predicate_string));
LuaInterface.DelegateTraits<System.Action<System.String>>.Init(new DelegateFactory.DelegateCreate(factory.System_Action_string));
LuaInterface.DelegateTraits<System.Comparison<System.String>>.Init(new DelegateFactory.DelegateCreate(factory.System_Comparison_string));
LuaInterface.DelegateTraits<System.Predicate<UnityEngine.GameObject>>.Init(new DelegateFactory.DelegateCreate(factory.System_Predicate_UnityEngine_GameObject));
LuaInterface.DelegateTraits<System.Action<UnityEngine.GameObject>>.Init(new DelegateFactory.DelegateCreate(factory.System_Action_UnityEngine_GameObject));
LuaInterface.DelegateTraits<System.Comparison<UnityEngine.GameObject>>.Init(new DelegateFactory.DelegateCreate(factory.System_Comparison_UnityEngine_GameObject));
LuaInterface.DelegateTraits<com.engine.massload.LoadCompleteDelegate>.Init(new DelegateFactory.DelegateCreate(factory.com_engine_massload_LoadCompleteDelegate));
LuaInterface.DelegateTraits<com.engine.massload.LoadFailureDelegate>.Init(new DelegateFactory.DelegateCreate(factory.com_engine_massload_LoadFailureDelegate));
LuaInterface.DelegateTraits<com.engine.massload.LoadProcessDelegate>.Init(new DelegateFactory.DelegateCreate(factory.com_engine_massload_LoadProcessDelegate));
LuaInterface.DelegateTraits<QualeNex.ValueTweener.EventValueChange>.Init(new DelegateFactory.DelegateCreate(factory.QualeNex_ValueTweener_EventValueChange));
LuaInterface.DelegateTraits<CatchScreenTexture.DelegateCaptureTexture>.Init(new DelegateFactory.DelegateCreate(factory.CatchScreenTexture_DelegateCaptureTexture));
LuaInterface.DelegateTraits<UIEventListener.VoidDelegate>.Init(new DelegateFactory.DelegateCreate(factory.UIEventListener_VoidDelegate));
LuaInterface.DelegateTraits<System.Predicate<LoadTex>>.Init(new DelegateFactory.DelegateCreate(factory.System_Predicate_LoadTex));
LuaInterface.DelegateTraits<System.Action<LoadTex>>.Init(new DelegateFactory.DelegateCreate(factory.System_Action_LoadTex));
LuaInterface.DelegateTraits<System.Comparison<LoadTex>>.Init(new DelegateFactory.DelegateCreate(factory.System_Comparison_LoadTex));
LuaInterface.DelegateTraits<System.Predicate<LoadTexItem>>.Init(new DelegateFactory.DelegateCreate(factory.System_Predicate_LoadTexItem));
LuaInterface.DelegateTraits<System.Action<LoadTexItem>>.Init(new DelegateFactory.DelegateCreate(factory.System_Action_LoadTexItem));
// This is the last DelegateTraits line. After it, this group covers the same 76 types as dict, in
// the same order.
LuaInterface.DelegateTraits<System.Comparison<LoadTexItem>>.Init(new DelegateFactory.DelegateCreate(factory.System_Comparison_LoadTexItem));
// The third group passes each Check_ method group straight to TypeTraits<T>.Init, without wrapping
// it in new DelegateCreate. The method is converted to whatever delegate type Init's parameter
// declares. A Check_ method written for another type would still compile here if its signature
// fits that parameter, so the matching names are again the only guard.
LuaInterface.TypeTraits<System.Action>.Init(factory.Check_System_Action);
// Each Check_ name is the dict factory name with a Check_ prefix. System_Action pairs with
// Check_System_Action, and UnityEngine_Events_UnityAction pairs with
// Check_UnityEngine_Events_UnityAction. Nothing in this method ties a Check_ method to its factory
// method except that shared suffix.
LuaInterface.TypeTraits<UnityEngine.Events.UnityAction>.Init(factory.Check_UnityEngine_Events_UnityAction);
LuaInterface.TypeTraits<System.Predicate<System.Int32>>.Init(factory.Check_System_Predicate_int);
LuaInterface.TypeTraits<System.Action<System.Int32>>.Init(factory.Check_System_Action_int);
LuaInterface.TypeTraits<System.Comparison<System.Int32>>.Init(factory.Check_System_Comparison_int);
LuaInterface.TypeTraits<System.Func<System.Int32, System.Int32>>.Init(factory.Check_System_Func_int_int);
LuaInterface.TypeTraits<UnityEngine.Camera.CameraCallback>.Init(factory.Check_UnityEngine_Camera_CameraCallback);
LuaInterface.TypeTraits<UnityEngine.Application.LogCallback>.Init(factory.Check_UnityEngine_Application_LogCallback);
LuaInterface.TypeTraits<UnityEngine.Application.AdvertisingIdentifierCallback>.Init(factory.Check_UnityEngine_Application_AdvertisingIdentifierCallback);
LuaInterface.TypeTraits<UnityEngine.AudioClip.PCMReaderCallback>.Init(factory.Check_UnityEngine_AudioClip_PCMReaderCallback);
LuaInterface.TypeTraits<UnityEngine.AudioClip.PCMSetPositionCallback>.Init(factory.Check_UnityEngine_AudioClip_PCMSetPositionCallback);
LuaInterface.TypeTraits<System.Reflection.MemberFilter>.Init(factory.Check_System_Reflection_MemberFilter);
LuaInterface.TypeTraits<System.Reflection.TypeFilter>.Init(factory.Check_System_Reflection_TypeFilter);
LuaInterface.TypeTraits<System.Diagnostics.DataReceivedEventHandler>.Init(factory.Check_System_Diagnostics_DataReceivedEventHandler);
LuaInterface.TypeTraits<System.EventHandler>.Init(factory.Check_System_EventHandler);
LuaInterface.TypeTraits<UIPanel.OnGeometryUpdated>.Init(factory.Check_UIPanel_OnGeometryUpdated);
LuaInterface.TypeTraits<UIPanel.OnClippingMoved>.Init(factory.Check_UIPanel_OnClippingMoved);
LuaInterface.TypeTraits<UIWidget.OnDimensionsChanged>.Init(factory.Check_UIWidget_OnDimensionsChanged);
LuaInterface.TypeTraits<UIWidget.OnPostFillCallback>.Init(factory.Check_UIWidget_OnPostFillCallback);
LuaInterface.TypeTraits<UIDrawCall.OnRenderCallback>.Init(factory.Check_UIDrawCall_OnRenderCallback);
LuaInterface.TypeTraits<UIWidget.HitCheck>.Init(factory.Check_UIWidget_HitCheck);
LuaInterface.TypeTraits<UIInput.OnValidate>.Init(factory.Check_UIInput_OnValidate);
LuaInterface.TypeTraits<UIGrid.OnReposition>.Init(factory.Check_UIGrid_OnReposition);
// Comparison<Transform> gets its Check_ entry at the same position it held in the first two
// groups. Transform is a single type here too, with no Predicate or Action partner.
LuaInterface.TypeTraits<System.Comparison<UnityEngine.Transform>>.Init(factory.Check_System_Comparison_UnityEngine_Transform);
LuaInterface.TypeTraits<UITable.OnReposition>.Init(factory.Check_UITable_OnReposition);
LuaInterface.TypeTraits<UIScrollView.OnDragNotification>.Init(factory.Check_UIScrollView_OnDragNotification);
LuaInterface.TypeTraits<UICamera.GetKeyStateFunc>.Init(factory.Check_UICamera_GetKeyStateFunc);
LuaInterface.TypeTraits<UICamera.GetAxisFunc>.Init(factory.Check_UICamera_GetAxisFunc);
LuaInterface.TypeTraits<UICamera.GetAnyKeyFunc>.Init(factory.Check_UICamera_GetAnyKeyFunc);
LuaInterface.TypeTraits<UICamera.OnScreenResize>.Init(factory.Check_UICamera_OnScreenResize);
LuaInterface.TypeTraits<UICamera.OnCustomInput>.Init(factory.Check_UICamera_OnCustomInput);
LuaInterface.TypeTraits<UICamera.OnSchemeChange>.Init(factory.Check_UICamera_OnSchemeChange);
LuaInterface.TypeTraits<UICamera.VoidDelegate>.Init(factory.Check_UICamera_VoidDelegate);
LuaInterface.TypeTraits<UICamera.BoolDelegate>.Init(factory.Check_UICamera_BoolDelegate);
LuaInterface.TypeTraits<UICamera.FloatDelegate>.Init(factory.Check_UICamera_FloatDelegate);
LuaInterface.TypeTraits<UICamera.VectorDelegate>.Init(factory.Check_UICamera_VectorDelegate);
LuaInterface.TypeTraits<UICamera.ObjectDelegate>.Init(factory.Check_UICamera_ObjectDelegate);
LuaInterface.TypeTraits<UICamera.KeyCodeDelegate>.Init(factory.Check_UICamera_KeyCodeDelegate);
LuaInterface.TypeTraits<UICamera.MoveDelegate>.Init(factory.Check_UICamera_MoveDelegate);
LuaInterface.TypeTraits<UICamera.GetTouchCountCallback>.Init(factory.Check_UICamera_GetTouchCountCallback);
LuaInterface.TypeTraits<UICamera.GetTouchCallback>.Init(factory.Check_UICamera_GetTouchCallback);
LuaInterface.TypeTraits<UIToggle.Validate>.Init(factory.Check_UIToggle_Validate);
LuaInterface.TypeTraits<UIProgressBar.OnDragFinished>.Init(factory.Check_UIProgressBar_OnDragFinished);
LuaInterface.TypeTraits<UIPopupList.LegacyEvent>.Init(factory.Check_UIPopupList_LegacyEvent);
LuaInterface.TypeTraits<System.Predicate<UISpriteData>>.Init(factory.Check_System_Predicate_UISpriteData);
LuaInterface.TypeTraits<System.Action<UISpriteData>>.Init(factory.Check_System_Action_UISpriteData);
LuaInterface.TypeTraits<System.Comparison<UISpriteData>>.Init(factory.Check_System_Comparison_UISpriteData);
LuaInterface.TypeTraits<EventDelegate.Callback>.Init(factory.Check_EventDelegate_Callback);
LuaInterface.TypeTraits<UIFollowTarget.OnVisibilityChange>.Init(factory.Check_UIFollowTarget_OnVisibilityChange);
LuaInterface.TypeTraits<System.Action<NotiData>>.Init(factory.Check_System_Action_NotiData);
LuaInterface.TypeTraits<System.Action<SimpleJson.JsonObject>>.Init(factory.Check_System_Action_SimpleJson_JsonObject);
LuaInterface.TypeTraits<System.Predicate<System.Object>>.Init(factory.Check_System_Predicate_object);
LuaInterface.TypeTraits<System.Action<System.Object>>.Init(factory.Check_System_Action_object);
LuaInterface.TypeTraits<System.Comparison<System.Object>>.Init(factory.Check_System_Comparison_object);
LuaInterface.TypeTraits<com.game.scene.SceneParser.MapLoadCallback>.Init(factory.Check_com_game_scene_SceneParser_MapLoadCallback);
LuaInterface.TypeTraits<System.Predicate<UnityEngine.Vector3>>.Init(factory.Check_System_Predicate_UnityEngine_Vector3);
LuaInterface.TypeTraits<System.Action<UnityEngine.Vector3>>.Init(factory.Check_System_Action_UnityEngine_Vector3);
LuaInterface.TypeTraits<System.Comparison<UnityEngine.Vector3>>.Init(factory.Check_System_Comparison_UnityEngine_Vector3);
LuaInterface.TypeTraits<System.Predicate<System.String>>.Init(factory.Check_System_Predicate_string);
LuaInterface.TypeTraits<System.Action<System.String>>.Init(factory.Check_System_Action_string);
LuaInterface.TypeTraits<System.Comparison<System.String>>.Init(factory.Check_System_Comparison_string);
LuaInterface.TypeTraits<System.Predicate<UnityEngine.GameObject>>.Init(factory.Check_System_Predicate_UnityEngine_GameObject);
LuaInterface.TypeTraits<System.Action<UnityEngine.GameObject>>.Init(factory.Check_System_Action_UnityEngine_GameObject);
LuaInterface.TypeTraits<System.Comparison<UnityEngine.GameObject>>.Init(factory.Check_System_Comparison_UnityEngine_GameObject);
LuaInterface.TypeTraits<com.engine.massload.LoadCompleteDelegate>.Init(factory.Check_com_engine_massload_LoadCompleteDelegate);
LuaInterface.TypeTraits<com.engine.massload.LoadFailureDelegate>.Init(factory.Check_com_engine_massload_LoadFailureDelegate);
LuaInterface.TypeTraits<com.engine.massload.LoadProcessDelegate>.Init(factory.Check_com_engine_massload_LoadProcessDelegate);
LuaInterface.TypeTraits<QualeNex.ValueTweener.EventValueChange>.Init(factory.Check_QualeNex_ValueTweener_EventValueChange);
LuaInterface.TypeTraits<CatchScreenTexture.DelegateCaptureTexture>.Init(factory.Check_CatchScreenTexture_DelegateCaptureTexture);
LuaInterface.TypeTraits<UIEventListener.VoidDelegate>.Init(factory.Check_UIEventListener_VoidDelegate);
LuaInterface.TypeTraits<System.Predicate<LoadTex>>.Init(factory.Check_System_Predicate_LoadTex);
LuaInterface.TypeTraits<System.Action<LoadTex>>.Init(factory.Check_System_Action_LoadTex);
LuaInterface.TypeTraits<System.Comparison<LoadTex>>.Init(factory.Check_System_Comparison_LoadTex);
LuaInterface.TypeTraits<System.Predicate<LoadTexItem>>.Init(factory.Check_System_Predicate_LoadTexItem);
LuaInterface.TypeTraits<System.Action<LoadTexItem>>.Init(factory.Check_System_Action_LoadTexItem);
// This ends the TypeTraits group. Like the first two groups, it has 76 lines, one per type, in the
// same order.
LuaInterface.TypeTraits<System.Comparison<LoadTexItem>>.Init(factory.Check_System_Comparison_LoadTexItem);
// The last group assigns StackTraits<T>.Push with = rather than calling an Init method. A repeated
// Register call replaces the previous value instead of adding to it. Each Push_ method group is
// converted to the delegate type that Push declares. The Push_ names follow the same suffix rule
// as Check_ and the factory methods.
LuaInterface.StackTraits<System.Action>.Push = factory.Push_System_Action;
// Setting StackTraits<UnityAction>.Push has no effect on StackTraits<System.Action>. Closed
// generic types do not share statics, so two delegate types with the same signature still need one
// assignment each.
LuaInterface.StackTraits<UnityEngine.Events.UnityAction>.Push = factory.Push_UnityEngine_Events_UnityAction;
LuaInterface.StackTraits<System.Predicate<System.Int32>>.Push = factory.Push_System_Predicate_int;
LuaInterface.StackTraits<System.Action<System.Int32>>.Push = factory.Push_System_Action_int;
LuaInterface.StackTraits<System.Comparison<System.Int32>>.Push = factory.Push_System_Comparison_int;
LuaInterface.StackTraits<System.Func<System.Int32, System.Int32>>.Push = factory.Push_System_Func_int_int;
LuaInterface.StackTraits<UnityEngine.Camera.CameraCallback>.Push = factory.Push_UnityEngine_Camera_CameraCallback;
LuaInterface.StackTraits<UnityEngine.Application.LogCallback>.Push = factory.Push_UnityEngine_Application_LogCallback;
LuaInterface.StackTraits<UnityEngine.Application.AdvertisingIdentifierCallback>.Push = factory.Push_UnityEngine_Application_AdvertisingIdentifierCallback;
LuaInterface.StackTraits<UnityEngine.AudioClip.PCMReaderCallback>.Push = factory.Push_UnityEngine_AudioClip_PCMReaderCallback;
LuaInterface.StackTraits<UnityEngine.AudioClip.PCMSetPositionCallback>.Push = factory.Push_UnityEngine_AudioClip_PCMSetPositionCallback;
LuaInterface.StackTraits<System.Reflection.MemberFilter>.Push = factory.Push_System_Reflection_MemberFilter;
LuaInterface.StackTraits<System.Reflection.TypeFilter>.Push = factory.Push_System_Reflection_TypeFilter;
LuaInterface.StackTraits<System.Diagnostics.DataReceivedEventHandler>.Push = factory.Push_System_Diagnostics_DataReceivedEventHandler;
LuaInterface.StackTraits<System.EventHandler>.Push = factory.Push_System_EventHandler;
LuaInterface.StackTraits<UIPanel.OnGeometryUpdated>.Push = factory.Push_UIPanel_OnGeometryUpdated;
LuaInterface.StackTraits<UIPanel.OnClippingMoved>.Push = factory.Push_UIPanel_OnClippingMoved;
LuaInterface.StackTraits<UIWidget.OnDimensionsChanged>.Push = factory.Push_UIWidget_OnDimensionsChanged;
LuaInterface.StackTraits<UIWidget.OnPostFillCallback>.Push = factory.Push_UIWidget_OnPostFillCallback;
LuaInterface.StackTraits<UIDrawCall.OnRenderCallback>.Push = factory.Push_UIDrawCall_OnRenderCallback;
LuaInterface.StackTraits<UIWidget.HitCheck>.Push = factory.Push_UIWidget_HitCheck;
LuaInterface.StackTraits<UIInput.OnValidate>.Push = factory.Push_UIInput_OnValidate;
LuaInterface.StackTraits<UIGrid.OnReposition>.Push = factory.Push_UIGrid_OnReposition;
LuaInterface.StackTraits<System.Comparison<UnityEngine.Transform>>.Push = factory.Push_System_Comparison_UnityEngine_Transform;
LuaInterface.StackTraits<UITable.OnReposition>.Push = factory.Push_UITable_OnReposition;
LuaInterface.StackTraits<UIScrollView.OnDragNotification>.Push = factory.Push_UIScrollView_OnDragNotification;
LuaInterface.StackTraits<UICamera.GetKeyStateFunc>.Push = factory.Push_UICamera_GetKeyStateFunc;
LuaInterface.StackTraits<UICamera.GetAxisFunc>.Push = factory.Push_UICamera_GetAxisFunc;
LuaInterface.StackTraits<UICamera.GetAnyKeyFunc>.Push = factory.Push_UICamera_GetAnyKeyFunc;
LuaInterface.StackTraits<UICamera.OnScreenResize>.Push = factory.Push_UICamera_OnScreenResize;
LuaInterface.StackTraits<UICamera.OnCustomInput>.Push = factory.Push_UICamera_OnCustomInput;
LuaInterface.StackTraits<UICamera.OnSchemeChange>.Push = factory.Push_UICamera_OnSchemeChange;
// The two VoidDelegate types get separate Push methods: Push_UICamera_VoidDelegate here and
// Push_UIEventListener_VoidDelegate near the end.
LuaInterface.StackTraits<UICamera.VoidDelegate>.Push = factory.Push_UICamera_VoidDelegate;
LuaInterface.StackTraits<UICamera.BoolDelegate>.Push = factory.Push_UICamera_BoolDelegate;
LuaInterface.StackTraits<UICamera.FloatDelegate>.Push = factory.Push_UICamera_FloatDelegate;
LuaInterface.StackTraits<UICamera.VectorDelegate>.Push = factory.Push_UICamera_VectorDelegate;
LuaInterface.StackTraits<UICamera.ObjectDelegate>.Push = factory.Push_UICamera_ObjectDelegate;
LuaInterface.StackTraits<UICamera.KeyCodeDelegate>.Push = factory.Push_UICamera_KeyCodeDelegate;
LuaInterface.StackTraits<UICamera.MoveDelegate>.Push = factory.Push_UICamera_MoveDelegate;
LuaInterface.StackTraits<UICamera.GetTouchCountCallback>.Push = factory.Push_UICamera_GetTouchCountCallback;
LuaInterface.StackTraits<UICamera.GetTouchCallback>.Push = factory.Push_UICamera_GetTouchCallback;
LuaInterface.StackTraits<UIToggle.Validate>.Push = factory.Push_UIToggle_Validate;
LuaInterface.StackTraits<UIProgressBar.OnDragFinished>.Push = factory.Push_UIProgressBar_OnDragFinished;
LuaInterface.StackTraits<UIPopupList.LegacyEvent>.Push = factory.Push_UIPopupList_LegacyEvent;
LuaInterface.StackTraits<System.Predicate<UISpriteData>>.Push = factory.Push_System_Predicate_UISpriteData;
LuaInterface.StackTraits<System.Action<UISpriteData>>.Push = factory.Push_System_Action_UISpriteData;
LuaInterface.StackTraits<System.Comparison<UISpriteData>>.Push = factory.Push_System_Comparison_UISpriteData;
LuaInterface.StackTraits<EventDelegate.Callback>.Push = factory.Push_EventDelegate_Callback;
LuaInterface.StackTraits<UIFollowTarget.OnVisibilityChange>.Push = factory.Push_UIFollowTarget_OnVisibilityChange;
LuaInterface.StackTraits<System.Action<NotiData>>.Push = factory.Push_System_Action_NotiData;
LuaInterface.StackTraits<System.Action<SimpleJson.JsonObject>>.Push = factory.Push_System_Action_SimpleJson_JsonObject;
LuaInterface.StackTraits<System.Predicate<System.Object>>.Push = factory.Push_System_Predicate_object;
LuaInterface.StackTraits<System.Action<System.Object>>.Push = factory.Push_System_Action_object;
LuaInterface.StackTraits<System.Comparison<System.Object>>.Push = factory.Push_System_Comparison_object;
LuaInterface.StackTraits<com.game.scene.SceneParser.MapLoadCallback>.Push = factory.Push_com_game_scene_SceneParser_MapLoadCallback;
LuaInterface.StackTraits<System.Predicate<UnityEngine.Vector3>>.Push = factory.Push_System_Predicate_UnityEngine_Vector3;
LuaInterface.StackTraits<System.Action<UnityEngine.Vector3>>.Push = factory.Push_System_Action_UnityEngine_Vector3;
LuaInterface.StackTraits<System.Comparison<UnityEngine.Vector3>>.Push = factory.Push_System_Comparison_UnityEngine_Vector3;
LuaInterface.StackTraits<System.Predicate<System.String>>.Push = factory.Push_System_Predicate_string;
LuaInterface.StackTraits<System.Action<System.String>>.Push = factory.Push_System_Action_string;
LuaInterface.StackTraits<System.Comparison<System.String>>.Push = factory.Push_System_Comparison_string;
LuaInterface.StackTraits<System.Predicate<UnityEngine.GameObject>>.Push = factory.Push_System_Predicate_UnityEngine_GameObject;
LuaInterface.StackTraits<System.Action<UnityEngine.GameObject>>.Push = factory.Push_System_Action_UnityEngine_GameObject;
LuaInterface.StackTraits<System.Comparison<UnityEngine.GameObject>>.Push = factory.Push_System_Comparison_UnityEngine_GameObject;
LuaInterface.StackTraits<com.engine.massload.LoadCompleteDelegate>.Push = factory.Push_com_engine_massload_LoadCompleteDelegate;
LuaInterface.StackTraits<com.engine.massload.LoadFailureDelegate>.Push = factory.Push_com_engine_massload_LoadFailureDelegate;
LuaInterface.StackTraits<com.engine.massload.LoadProcessDelegate>.Push = factory.Push_com_engine_massload_LoadProcessDelegate;
LuaInterface.StackTraits<QualeNex.ValueTweener.EventValueChange>.Push = factory.Push_QualeNex_ValueTweener_EventValueChange;
LuaInterface.StackTraits<CatchScreenTexture.DelegateCaptureTexture>.Push = factory.Push_CatchScreenTexture_DelegateCaptureTexture;
LuaInterface.StackTraits<UIEventListener.VoidDelegate>.Push = factory.Push_UIEventListener_VoidDelegate;
LuaInterface.StackTraits<System.Predicate<LoadTex>>.Push = factory.Push_System_Predicate_LoadTex;
LuaInterface.StackTraits<System.Action<LoadTex>>.Push = factory.Push_System_Action_LoadTex;
LuaInterface.StackTraits<System.Comparison<LoadTex>>.Push = factory.Push_System_Comparison_LoadTex;
LuaInterface.StackTraits<System.Predicate<LoadTexItem>>.Push = factory.Push_System_Predicate_LoadTexItem;
LuaInterface.StackTraits<System.Action<LoadTexItem>>.Push = factory.Push_System_Action_LoadTexItem;
// After this last assignment, all four registries hold the same 76 types. A type left out of any
// one group keeps whatever that registry held before. For StackTraits<T>.Push, that is the earlier
// value, or the default if Push was never set.
LuaInterface.StackTraits<System.Comparison<LoadTexItem>>.Push = factory.Push_System_Comparison_LoadTexItem;
    }
}
