/// <summary>
/// Exposes the UITweener component to Lua scripts through the ToLua binding layer, with Register
/// building one Lua class table whose functions and properties map to the static callbacks below.
/// Each callback gets the raw Lua state and reads its inputs from the Lua stack, where the tweener
/// sits at index 1 and any argument or assigned value starts at index 2. It then calls or reads the
/// matching UITweener member and returns how many values it pushed back. Every callback wraps its
/// work in try/catch and turns a thrown .NET exception into a Lua error through toluaL_exception.
/// Methods check argument counts and types up front, while property accessors cast the receiver and
/// report failures with an "attempt to index" message.
/// </summary>
public class UITweenerWrap
{
    /// <summary>
    /// Every RegFunction and RegVar call below sits between BeginClass and EndClass, because each
    /// one adds an entry to the class table that BeginClass opened; moving a registration outside
    /// that bracket would detach it from UITweener.
    /// </summary>
    public static void Register(LuaInterface.LuaState L)
    {
        // Passing MonoBehaviour as the base type ties this table to the base class's binding, so
        // Lua code can still reach inherited members such as enabled or gameObject that are not
        // registered in this file.
        L.BeginClass(typeof(UITweener), typeof(UnityEngine.MonoBehaviour));
        // SetOnFinished and AddOnFinished each map to two C# overloads; a single Lua name is
        // registered for each, and the callback picks the overload at call time from the type of
        // the argument.
        L.RegFunction("SetOnFinished", new LuaInterface.LuaCSFunction(SetOnFinished));
        L.RegFunction("AddOnFinished", new LuaInterface.LuaCSFunction(AddOnFinished));
        L.RegFunction("RemoveOnFinished", new LuaInterface.LuaCSFunction(RemoveOnFinished));
        L.RegFunction("Sample", new LuaInterface.LuaCSFunction(Sample));
        L.RegFunction("PlayForward", new LuaInterface.LuaCSFunction(PlayForward));
        L.RegFunction("PlayReverse", new LuaInterface.LuaCSFunction(PlayReverse));
        L.RegFunction("Play", new LuaInterface.LuaCSFunction(Play));
        L.RegFunction("ResetToBeginning", new LuaInterface.LuaCSFunction(ResetToBeginning));
        L.RegFunction("Toggle", new LuaInterface.LuaCSFunction(Toggle));
        L.RegFunction("SetStartToCurrentValue", new LuaInterface.LuaCSFunction(SetStartToCurrentValue));
        L.RegFunction("SetEndToCurrentValue", new LuaInterface.LuaCSFunction(SetEndToCurrentValue));
        // __eq is the Lua equality metamethod, so a == b between two wrapped objects runs
        // op_Equality instead of Lua's own identity test; __tostring is shared ToLua code that
        // Lua's tostring() calls.
        L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
        L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
        // RegVar takes a getter and a setter; a Lua read of the property calls the first and an
        // assignment calls the second. current is static on UITweener, so its two callbacks never
        // look at an instance.
        L.RegVar("current", new LuaInterface.LuaCSFunction(get_current), new LuaInterface.LuaCSFunction(set_current));
        L.RegVar("luaTbl", new LuaInterface.LuaCSFunction(get_luaTbl), new LuaInterface.LuaCSFunction(set_luaTbl));
        L.RegVar("arg", new LuaInterface.LuaCSFunction(get_arg), new LuaInterface.LuaCSFunction(set_arg));
        L.RegVar("evtKey", new LuaInterface.LuaCSFunction(get_evtKey), new LuaInterface.LuaCSFunction(set_evtKey));
        L.RegVar("DelayEnd_evtKey", new LuaInterface.LuaCSFunction(get_DelayEnd_evtKey), new LuaInterface.LuaCSFunction(set_DelayEnd_evtKey));
        L.RegVar("DelayEnd_arg", new LuaInterface.LuaCSFunction(get_DelayEnd_arg), new LuaInterface.LuaCSFunction(set_DelayEnd_arg));
        L.RegVar("method", new LuaInterface.LuaCSFunction(get_method), new LuaInterface.LuaCSFunction(set_method));
        L.RegVar("style", new LuaInterface.LuaCSFunction(get_style), new LuaInterface.LuaCSFunction(set_style));
        L.RegVar("animationCurve", new LuaInterface.LuaCSFunction(get_animationCurve), new LuaInterface.LuaCSFunction(set_animationCurve));
        L.RegVar("ignoreTimeScale", new LuaInterface.LuaCSFunction(get_ignoreTimeScale), new LuaInterface.LuaCSFunction(set_ignoreTimeScale));
        L.RegVar("delay", new LuaInterface.LuaCSFunction(get_delay), new LuaInterface.LuaCSFunction(set_delay));
        L.RegVar("duration", new LuaInterface.LuaCSFunction(get_duration), new LuaInterface.LuaCSFunction(set_duration));
        L.RegVar("steeperCurves", new LuaInterface.LuaCSFunction(get_steeperCurves), new LuaInterface.LuaCSFunction(set_steeperCurves));
        L.RegVar("tweenGroup", new LuaInterface.LuaCSFunction(get_tweenGroup), new LuaInterface.LuaCSFunction(set_tweenGroup));
        L.RegVar("onFinished", new LuaInterface.LuaCSFunction(get_onFinished), new LuaInterface.LuaCSFunction(set_onFinished));
        L.RegVar("eventReceiver", new LuaInterface.LuaCSFunction(get_eventReceiver), new LuaInterface.LuaCSFunction(set_eventReceiver));
        L.RegVar("callWhenFinished", new LuaInterface.LuaCSFunction(get_callWhenFinished), new LuaInterface.LuaCSFunction(set_callWhenFinished));
        // A null setter makes amountPerDelta read-only from Lua; direction below is registered the
        // same way, while every other property here can be both read and assigned.
        L.RegVar("amountPerDelta", new LuaInterface.LuaCSFunction(get_amountPerDelta), null);
        L.RegVar("tweenFactor", new LuaInterface.LuaCSFunction(get_tweenFactor), new LuaInterface.LuaCSFunction(set_tweenFactor));
        L.RegVar("direction", new LuaInterface.LuaCSFunction(get_direction), null);
        L.EndClass();
    }
    /// <summary>
    /// The MonoPInvokeCallback attribute lets the static method be called from native code through
    /// a delegate, which AOT platforms need for callbacks handed to the native Lua library.
    /// Overload dispatch: the stack must hold exactly two values, the tweener and one argument. The
    /// EventDelegate test runs first, so a value that passes both type checks goes to the
    /// EventDelegate overload; any other count, or an argument of neither type, reaches luaL_throw.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int SetOnFinished(System.IntPtr L)
    {
        try
        {
            // lua_gettop counts self plus the passed arguments, so tw:SetOnFinished(d) gives 2,
            // while tw.SetOnFinished(d), written without the colon, gives 1 and is rejected.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

            if (count == 2 && LuaInterface.TypeChecker.CheckTypes<EventDelegate>(L, 2))
            {
                // CheckObject validates index 1 as a UITweener, which is stricter than the
                // property callbacks below, which only cast the receiver.
                UITweener obj = (UITweener)LuaInterface.ToLua.CheckObject<UITweener>(L, 1);
                // ToObject without a further check is enough here, because CheckTypes has already
                // confirmed the type at index 2.
                EventDelegate arg0 = (EventDelegate)LuaInterface.ToLua.ToObject(L, 2);
                obj.SetOnFinished(arg0);
                // The call pushes nothing, so returning 0 gives the Lua caller no results.
                return 0;
            }
            else if (count == 2 && LuaInterface.TypeChecker.CheckTypes<EventDelegate.Callback>(L, 2))
            {
                UITweener obj = (UITweener)LuaInterface.ToLua.CheckObject<UITweener>(L, 1);
                EventDelegate.Callback arg0 = (EventDelegate.Callback)LuaInterface.ToLua.ToObject(L, 2);
                obj.SetOnFinished(arg0);
                return 0;
            }

            // Reached on a wrong argument count or on an argument matching neither overload; it
            // raises a Lua error carrying this text.
            return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UITweener.SetOnFinished");
        }
        catch (System.Exception e)
        {
            // Any .NET exception from the checks or from UITweener itself becomes a Lua error
            // here, so the managed exception does not unwind into the native Lua caller.
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Same dispatch as SetOnFinished: exactly two stack values, with EventDelegate tried before
    /// EventDelegate.Callback and anything else raising the invalid-arguments error. The two
    /// callbacks differ only in which UITweener method they forward to.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int AddOnFinished(System.IntPtr L)
    {
        try
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);

            if (count == 2 && LuaInterface.TypeChecker.CheckTypes<EventDelegate>(L, 2))
            {
                UITweener obj = (UITweener)LuaInterface.ToLua.CheckObject<UITweener>(L, 1);
                EventDelegate arg0 = (EventDelegate)LuaInterface.ToLua.ToObject(L, 2);
                obj.AddOnFinished(arg0);
                return 0;
            }
            else if (count == 2 && LuaInterface.TypeChecker.CheckTypes<EventDelegate.Callback>(L, 2))
            {
                UITweener obj = (UITweener)LuaInterface.ToLua.CheckObject<UITweener>(L, 1);
                EventDelegate.Callback arg0 = (EventDelegate.Callback)LuaInterface.ToLua.ToObject(L, 2);
                obj.AddOnFinished(arg0);
                return 0;
            }

            return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UITweener.AddOnFinished");
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Only one overload is bound, so there is no type-based dispatch: CheckArgsCount demands
    /// exactly two stack values and CheckObject demands an EventDelegate at index 2. Unlike the add
    /// and set callbacks, a Callback value is not accepted here.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int RemoveOnFinished(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            UITweener obj = (UITweener)LuaInterface.ToLua.CheckObject<UITweener>(L, 1);
            EventDelegate arg0 = (EventDelegate)LuaInterface.ToLua.CheckObject<EventDelegate>(L, 2);
            obj.RemoveOnFinished(arg0);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Takes exactly three stack values, the tweener, a number and a boolean, in that order, and
    /// forwards the last two to UITweener.Sample.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int Sample(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 3);
            UITweener obj = (UITweener)LuaInterface.ToLua.CheckObject<UITweener>(L, 1);
            // luaL_checknumber returns a double, and the cast narrows it to float, so a Lua 0.1
            // arrives as the nearest float, about 0.100000001.
            float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
            obj.Sample(arg0, arg1);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// PlayForward, PlayReverse, ResetToBeginning, Toggle and the two SetXToCurrentValue callbacks
    /// share one shape: exactly one stack value, the tweener, or CheckArgsCount rejects the call;
    /// they push nothing and return 0.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int PlayForward(System.IntPtr L)
    {
        try
        {
            // With the colon form, tw:PlayForward() puts one value on the stack and passes;
            // passing any extra argument makes the count 2 and the call is refused.
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            UITweener obj = (UITweener)LuaInterface.ToLua.CheckObject<UITweener>(L, 1);
            obj.PlayForward();
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Same one-value shape as PlayForward; only the forwarded UITweener method differs.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int PlayReverse(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            UITweener obj = (UITweener)LuaInterface.ToLua.CheckObject<UITweener>(L, 1);
            obj.PlayReverse();
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Expects two stack values, the tweener and a boolean, so tw:Play(true) gives a count of 2 and
    /// passes the boolean straight to UITweener.Play.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int Play(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            UITweener obj = (UITweener)LuaInterface.ToLua.CheckObject<UITweener>(L, 1);
            bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
            obj.Play(arg0);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Takes only the tweener, with the same one-value check as PlayForward, and forwards to
    /// ResetToBeginning.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int ResetToBeginning(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            UITweener obj = (UITweener)LuaInterface.ToLua.CheckObject<UITweener>(L, 1);
            obj.ResetToBeginning();
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Takes only the tweener and forwards to Toggle, with no argument check beyond the count of
    /// one.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int Toggle(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            UITweener obj = (UITweener)LuaInterface.ToLua.CheckObject<UITweener>(L, 1);
            obj.Toggle();
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Takes only the tweener; the tweener's own SetStartToCurrentValue decides what "current
    /// value" means.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int SetStartToCurrentValue(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            UITweener obj = (UITweener)LuaInterface.ToLua.CheckObject<UITweener>(L, 1);
            obj.SetStartToCurrentValue();
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Mirror of SetStartToCurrentValue, forwarding to SetEndToCurrentValue with the same one-value
    /// check.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int SetEndToCurrentValue(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            UITweener obj = (UITweener)LuaInterface.ToLua.CheckObject<UITweener>(L, 1);
            obj.SetEndToCurrentValue();
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Runs for Lua's == on these objects. Both operands are read with ToObject and cast to
    /// UnityEngine.Object, so the comparison uses Unity's overloaded == operator rather than plain
    /// reference equality, and under that operator a destroyed object compares equal to null. The
    /// boolean result is the single pushed value, hence the return of 1.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int op_Equality(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            // A non-null value that is not a UnityEngine.Object makes this cast throw, and the
            // catch turns that into a Lua error.
            UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
            UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
            bool o = arg0 == arg1;
            LuaInterface.LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Reads the static UITweener.current, so no stack slot is inspected; the pushed value is the
    /// only result.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_current(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.Push(L, UITweener.current);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Property getters take the receiver from index 1 and only cast it, without CheckObject. o is
    /// declared before the try so the catch can pass it, possibly null, to toluaL_exception
    /// together with the message. When the receiver is nil, o stays null and the cast succeeds, but
    /// reading the field then throws NullReferenceException; a non-UITweener object instead makes
    /// the cast throw InvalidCastException.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_luaTbl(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UITweener obj = (UITweener)o;
            LuaInterface.LuaTable ret = obj.luaTbl;
            // Pushes the stored LuaTable back to Lua as the getter's single result.
            LuaInterface.ToLua.Push(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index luaTbl on a nil value");
        }
    }
    /// <summary>
    /// Reads the string field and pushes it with lua_pushstring; the same shape serves evtKey,
    /// DelayEnd_evtKey, DelayEnd_arg and callWhenFinished below.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_arg(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UITweener obj = (UITweener)o;
            string ret = obj.arg;
            LuaInterface.LuaDLL.lua_pushstring(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index arg on a nil value");
        }
    }
    /// <summary>
    /// String getter, identical to get_arg apart from the field it reads and the name in its error
    /// text.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_evtKey(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UITweener obj = (UITweener)o;
            string ret = obj.evtKey;
            LuaInterface.LuaDLL.lua_pushstring(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index evtKey on a nil value");
        }
    }
    /// <summary>
    /// String getter for DelayEnd_evtKey, with the same receiver handling as the other getters.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_DelayEnd_evtKey(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UITweener obj = (UITweener)o;
            string ret = obj.DelayEnd_evtKey;
            LuaInterface.LuaDLL.lua_pushstring(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index DelayEnd_evtKey on a nil value");
        }
    }
    /// <summary>
    /// String getter for DelayEnd_arg; a missing receiver gives the "attempt to index DelayEnd_arg"
    /// error.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_DelayEnd_arg(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UITweener obj = (UITweener)o;
            string ret = obj.DelayEnd_arg;
            LuaInterface.LuaDLL.lua_pushstring(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index DelayEnd_arg on a nil value");
        }
    }
    /// <summary>
    /// Enum values go out through the generic ToLua.Push rather than a numeric push, and get_style
    /// and get_direction do the same.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_method(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UITweener obj = (UITweener)o;
            UITweener.Method ret = obj.method;
            LuaInterface.ToLua.Push(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index method on a nil value");
        }
    }
    /// <summary>
    /// Enum getter for style, with the same shape as get_method.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_style(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UITweener obj = (UITweener)o;
            UITweener.Style ret = obj.style;
            LuaInterface.ToLua.Push(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index style on a nil value");
        }
    }
    /// <summary>
    /// Pushes the AnimationCurve object with PushSealed, the push this file also uses for the
    /// onFinished list and the eventReceiver GameObject.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_animationCurve(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UITweener obj = (UITweener)o;
            UnityEngine.AnimationCurve ret = obj.animationCurve;
            LuaInterface.ToLua.PushSealed(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index animationCurve on a nil value");
        }
    }
    /// <summary>
    /// The bool field is pushed as a Lua boolean.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_ignoreTimeScale(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UITweener obj = (UITweener)o;
            bool ret = obj.ignoreTimeScale;
            LuaInterface.LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index ignoreTimeScale on a nil value");
        }
    }
    /// <summary>
    /// The float is widened to a Lua number, so a delay stored as 0.1f reads back in Lua as
    /// 0.100000001490116..., not as 0.1.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_delay(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UITweener obj = (UITweener)o;
            float ret = obj.delay;
            LuaInterface.LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index delay on a nil value");
        }
    }
    /// <summary>
    /// Float getter, shaped like get_delay and subject to the same float-to-double widening.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_duration(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UITweener obj = (UITweener)o;
            float ret = obj.duration;
            LuaInterface.LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index duration on a nil value");
        }
    }
    /// <summary>
    /// Bool getter for steeperCurves, pushed as a Lua boolean.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_steeperCurves(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UITweener obj = (UITweener)o;
            bool ret = obj.steeperCurves;
            LuaInterface.LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index steeperCurves on a nil value");
        }
    }
    /// <summary>
    /// The int field is pushed with lua_pushinteger, so Lua receives a whole number.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_tweenGroup(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UITweener obj = (UITweener)o;
            int ret = obj.tweenGroup;
            LuaInterface.LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index tweenGroup on a nil value");
        }
    }
    /// <summary>
    /// Pushes the whole List&lt;EventDelegate&gt; as one object rather than converting its entries
    /// into a Lua table.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_onFinished(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UITweener obj = (UITweener)o;
            System.Collections.Generic.List<EventDelegate> ret = obj.onFinished;
            LuaInterface.ToLua.PushSealed(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onFinished on a nil value");
        }
    }
    /// <summary>
    /// Pushes the receiving GameObject; a field holding null goes through PushSealed like any other
    /// value.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_eventReceiver(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UITweener obj = (UITweener)o;
            UnityEngine.GameObject ret = obj.eventReceiver;
            LuaInterface.ToLua.PushSealed(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index eventReceiver on a nil value");
        }
    }
    /// <summary>
    /// String getter for callWhenFinished, pushed with lua_pushstring like the other string fields.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_callWhenFinished(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UITweener obj = (UITweener)o;
            string ret = obj.callWhenFinished;
            LuaInterface.LuaDLL.lua_pushstring(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index callWhenFinished on a nil value");
        }
    }
    /// <summary>
    /// Only this getter is registered for amountPerDelta, so Lua can read the value but cannot
    /// assign it.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_amountPerDelta(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UITweener obj = (UITweener)o;
            float ret = obj.amountPerDelta;
            LuaInterface.LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index amountPerDelta on a nil value");
        }
    }
    /// <summary>
    /// Float getter for tweenFactor; unlike amountPerDelta, this property also has a setter.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_tweenFactor(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UITweener obj = (UITweener)o;
            float ret = obj.tweenFactor;
            LuaInterface.LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index tweenFactor on a nil value");
        }
    }
    /// <summary>
    /// Read-only from Lua, since no setter was registered; the enum goes out through ToLua.Push.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_direction(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UITweener obj = (UITweener)o;
            AnimationOrTween.Direction ret = obj.direction;
            LuaInterface.ToLua.Push(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index direction on a nil value");
        }
    }
    /// <summary>
    /// Setters find the receiver at index 1 and the assigned value at index 2. For the static
    /// current only index 2 is read, and CheckObject rejects a value that is not a UITweener.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_current(System.IntPtr L)
    {
        try
        {
            UITweener arg0 = (UITweener)LuaInterface.ToLua.CheckObject<UITweener>(L, 2);
            UITweener.current = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// CheckLuaTable requires a Lua table at index 2 and returns it as a LuaTable object, which is
    /// then stored on the tweener.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_luaTbl(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UITweener obj = (UITweener)o;
            LuaInterface.LuaTable arg0 = LuaInterface.ToLua.CheckLuaTable(L, 2);
            obj.luaTbl = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index luaTbl on a nil value");
        }
    }
    /// <summary>
    /// CheckString requires a string at index 2; the same check guards evtKey, DelayEnd_evtKey,
    /// DelayEnd_arg and callWhenFinished.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_arg(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UITweener obj = (UITweener)o;
            string arg0 = LuaInterface.ToLua.CheckString(L, 2);
            obj.arg = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index arg on a nil value");
        }
    }
    /// <summary>
    /// String setter for evtKey; the receiver is cast, as in the getters, so a nil receiver ends in
    /// the "attempt to index evtKey" error.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_evtKey(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UITweener obj = (UITweener)o;
            string arg0 = LuaInterface.ToLua.CheckString(L, 2);
            obj.evtKey = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index evtKey on a nil value");
        }
    }
    /// <summary>
    /// String setter for DelayEnd_evtKey, with the same shape as set_arg.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_DelayEnd_evtKey(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UITweener obj = (UITweener)o;
            string arg0 = LuaInterface.ToLua.CheckString(L, 2);
            obj.DelayEnd_evtKey = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index DelayEnd_evtKey on a nil value");
        }
    }
    /// <summary>
    /// String setter for DelayEnd_arg, with the same shape as set_arg.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_DelayEnd_arg(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UITweener obj = (UITweener)o;
            string arg0 = LuaInterface.ToLua.CheckString(L, 2);
            obj.DelayEnd_arg = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index DelayEnd_arg on a nil value");
        }
    }
    /// <summary>
    /// CheckObject with the enum's Type checks index 2, and the cast then unboxes the result into
    /// UITweener.Method.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_method(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UITweener obj = (UITweener)o;
            UITweener.Method arg0 = (UITweener.Method)LuaInterface.ToLua.CheckObject(L, 2, typeof(UITweener.Method));
            obj.method = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index method on a nil value");
        }
    }
    /// <summary>
    /// Enum setter for style, using the same CheckObject-then-cast pattern as set_method.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_style(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UITweener obj = (UITweener)o;
            UITweener.Style arg0 = (UITweener.Style)LuaInterface.ToLua.CheckObject(L, 2, typeof(UITweener.Style));
            obj.style = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index style on a nil value");
        }
    }
    /// <summary>
    /// CheckObject with typeof(AnimationCurve) checks the value at index 2 before it replaces the
    /// tweener's curve.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_animationCurve(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UITweener obj = (UITweener)o;
            UnityEngine.AnimationCurve arg0 = (UnityEngine.AnimationCurve)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.AnimationCurve));
            obj.animationCurve = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index animationCurve on a nil value");
        }
    }
    /// <summary>
    /// The value at index 2 is read with luaL_checkboolean before it is stored in ignoreTimeScale.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_ignoreTimeScale(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UITweener obj = (UITweener)o;
            bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
            obj.ignoreTimeScale = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index ignoreTimeScale on a nil value");
        }
    }
    /// <summary>
    /// The Lua number is narrowed to float before it is stored, so 0.1 becomes about 0.100000001,
    /// as in Sample.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_delay(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UITweener obj = (UITweener)o;
            float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            obj.delay = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index delay on a nil value");
        }
    }
    /// <summary>
    /// Float setter for duration, narrowing the Lua number to float like set_delay.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_duration(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UITweener obj = (UITweener)o;
            float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            obj.duration = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index duration on a nil value");
        }
    }
    /// <summary>
    /// Bool setter for steeperCurves, read with luaL_checkboolean like set_ignoreTimeScale.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_steeperCurves(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UITweener obj = (UITweener)o;
            bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
            obj.steeperCurves = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index steeperCurves on a nil value");
        }
    }
    /// <summary>
    /// The (int) cast truncates toward zero, so assigning 2.9 stores 2 and assigning -1.5 stores
    /// -1.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_tweenGroup(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UITweener obj = (UITweener)o;
            int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            obj.tweenGroup = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index tweenGroup on a nil value");
        }
    }
    /// <summary>
    /// Replaces the tweener's whole list with the object at index 2, which CheckObject requires to
    /// be a List&lt;EventDelegate&gt;; unlike AddOnFinished, it does not merge with entries already
    /// in the list.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_onFinished(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UITweener obj = (UITweener)o;
            System.Collections.Generic.List<EventDelegate> arg0 = (System.Collections.Generic.List<EventDelegate>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<EventDelegate>));
            obj.onFinished = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onFinished on a nil value");
        }
    }
    /// <summary>
    /// CheckObject requires a GameObject at index 2, which then becomes the tweener's
    /// eventReceiver.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_eventReceiver(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UITweener obj = (UITweener)o;
            UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
            obj.eventReceiver = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index eventReceiver on a nil value");
        }
    }
    /// <summary>
    /// String setter for callWhenFinished; CheckString guards index 2 as in the other string
    /// setters.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_callWhenFinished(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UITweener obj = (UITweener)o;
            string arg0 = LuaInterface.ToLua.CheckString(L, 2);
            obj.callWhenFinished = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index callWhenFinished on a nil value");
        }
    }
    /// <summary>
    /// tweenFactor is the only property next to the read-only amountPerDelta and direction that Lua
    /// can assign; the number is narrowed to float before it is stored.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_tweenFactor(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UITweener obj = (UITweener)o;
            float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            obj.tweenFactor = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index tweenFactor on a nil value");
        }
    }
}
