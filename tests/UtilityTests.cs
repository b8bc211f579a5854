/*
 * Tests a set of small helpers, each run against the fake world in TestWorld, which every test
 * resets first. Some tests check output that TestWorld records, such as its log list or
 * PlayerPrefs store. Tests that change static flags put them back in a finally block so later
 * tests start from the usual settings. Byte-order expectations assume a little-endian host, and
 * GameObject destruction is observed only after a simulated frame.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using com.engine;
using com.game;
using LuaFramework;
using SimpleJson;
using UnityEngine;
using Xunit;

/// <summary>
/// The small helpers: logging, local settings, byte order, strings, guarded numbers, GameObject
/// helpers, JSON and reflection helpers, messages.
/// </summary>
public class UtilityTests
{
    /// <summary>
    /// H8 reads this public field's DescriptionAttribute through reflection, so it must keep this
    /// name and attribute.
    /// </summary>
    [Description("marked")]
    public int marked;

    [Fact]
    public void H1_Debug_logs_only_with_PrintLog_and_LogUtils_filters_by_tag()
    {
        TestWorld.Reset();
        // An Engine instance is needed because the tag filter that LogUtils honours is set through
        // its LogTagFilter property.
        Engine engine = new GameObject("Engine").AddComponent<Engine>();
        try
        {
            // With PrintLog off, none of the three levels reaches TestWorld.Log, not even errors.
            DebugConsts.PrintLog = false;
            Debug.Log("quiet");
            Debug.LogWarning("quiet");
            Debug.LogError("quiet");
            Assert.Empty(TestWorld.Log);
            DebugConsts.PrintLog = true;
            Debug.LogError("loud");
            // Before a filter is set, a tagged message passes and is recorded as bare text with no
            // tag prefix.
            LogUtils.Log("no filter", LogUtilsTag.Load);
            engine.LogTagFilter = LogUtilsTag.Net;
            // Once the filter is Net, a message tagged Load is dropped.
            LogUtils.Log("dropped", LogUtilsTag.Load);
            LogUtils.LogWarning("kept", LogUtilsTag.Net);
            // An untagged error still passes the Net filter and is recorded with a leading ":".
            LogUtils.LogError("untagged");
            Engine.IS_DEBUG = false;
            // With IS_DEBUG off, this tagged error is not recorded, which is why the expected list
            // ends at ":untagged".
            LogUtils.LogError("release", LogUtilsTag.Net);
            Assert.Equal(new[] { "loud", "no filter", "[Net] :kept", ":untagged" }, TestWorld.Log);
        }
        finally
        {
            // Both flags are static, so they are restored even when an assertion fails.
            DebugConsts.PrintLog = true;
            Engine.IS_DEBUG = true;
        }
    }

    [Fact]
    public void H2_LocalVarManager_keeps_each_type_in_PlayerPrefs_and_ClearData_forgets_it()
    {
        TestWorld.Reset();
        // Starting from ClearData keeps keys from earlier runs from passing the checks below.
        LocalVarManager.ClearData();
        LocalVarManager.SetInt("i", 7);
        LocalVarManager.SetBool("b", true);
        LocalVarManager.SetString("s", "text");
        LocalVarManager.SetFloat("f", 1.5f);
        Assert.Equal(7, PlayerPrefs.GetInt("i"));
        // A bool is stored as the int 1.
        Assert.Equal(1, PlayerPrefs.GetInt("b"));
        Assert.Equal("text", PlayerPrefs.GetString("s"));
        Assert.Equal(1.5f, PlayerPrefs.GetFloat("f"));
        // Emptying the cache forces the getters below to read back from PlayerPrefs.
        LocalVarManager.cache.Clear();
        Assert.Equal(7, LocalVarManager.GetInt("i"));
        Assert.True(LocalVarManager.GetBool("b"));
        Assert.Equal("text", LocalVarManager.GetString("s", null));
        Assert.Equal(1.5f, LocalVarManager.GetFloat("f"));
        Assert.Equal(5, LocalVarManager.GetInt("unset", 5));
        // Returns 5 although the default is now 9, so the first default is remembered in memory,
        // while the next line shows it is never written to PlayerPrefs.
        Assert.Equal(5, LocalVarManager.GetInt("unset", 9));
        Assert.False(PlayerPrefs.HasKey("unset"));
        LocalVarManager.ClearData();
        Assert.False(PlayerPrefs.HasKey("i"));
        // ClearData also forgets cached values, or this would still read 7.
        Assert.Equal(0, LocalVarManager.GetInt("i"));
        Assert.False(LocalVarManager.GetBool("b"));
        Assert.Equal("none", LocalVarManager.GetString("s", "none"));
        Assert.Equal(0f, LocalVarManager.GetFloat("f"));
    }

    [Fact]
    public void H3_Converter_swaps_each_type_on_this_host_and_a_second_swap_undoes_it()
    {
        TestWorld.Reset();
        // Every expectation below assumes a little-endian host.
        Assert.True(BitConverter.IsLittleEndian);
        Assert.Equal(0x04030201, Converter.GetBigEndian(0x01020304));
        // 0xFF is bytes 00 00 00 FF; reversed they give 0xFF000000, which as an int is -16777216.
        Assert.Equal(-16777216, Converter.GetBigEndian(0xFF));
        Assert.Equal((ushort)0x0201, Converter.GetBigEndian((ushort)0x0102));
        Assert.Equal(0xFDFEFF01u, Converter.GetBigEndian(0x01FFFEFDu));
        Assert.Equal(0x0807060504030201L, Converter.GetBigEndian(0x0102030405060708L));
        // -2L is 0xFFFFFFFFFFFFFFFE; reversing its bytes gives 0xFEFFFFFFFFFFFFFF, which equals
        // -0x0100000000000001.
        Assert.Equal(-0x0100000000000001L, Converter.GetBigEndian(-2L));
        // 1.5f has bits 0x3FC00000; the swapped value is what these bytes mean when read back in
        // host order.
        Assert.Equal(BitConverter.ToSingle(new byte[] { 0x3F, 0xC0, 0, 0 }, 0), Converter.GetBigEndian(1.5f));
        Assert.Equal(BitConverter.ToDouble(new byte[] { 0x3F, 0xF8, 0, 0, 0, 0, 0, 0 }, 0), Converter.GetBigEndian(1.5));
        // A second swap restores the original value.
        Assert.Equal(1.5f, Converter.GetBigEndian(Converter.GetBigEndian(1.5f)));
        Assert.Equal(-2.25, Converter.GetBigEndian(Converter.GetBigEndian(-2.25)));
        Assert.Equal(-123456789L, Converter.GetBigEndian(Converter.GetBigEndian(-123456789L)));
        Assert.Equal(-5, Converter.GetBigEndian(Converter.GetBigEndian(-5)));
        // GetLittleEndian leaves values unchanged on this host.
        Assert.Equal(0x01020304, Converter.GetLittleEndian(0x01020304));
        Assert.Equal(0x01020304u, Converter.GetLittleEndian(0x01020304u));
        Assert.Equal((ushort)0x0102, Converter.GetLittleEndian((ushort)0x0102));
        Assert.Equal(1.5, Converter.GetLittleEndian(1.5));
    }

    [Fact]
    public void H4_StringPlus_plus_appends_to_the_same_instance()
    {
        TestWorld.Reset();
        StringPlus a = "ab";
        // Each + appends to the same instance and returns it; the int is appended as "1" and the
        // null object adds nothing.
        StringPlus b = a + "c" + 1 + (object)null;
        Assert.Same(a, b);
        Assert.Equal("abc1", (string)a);
        // Converting a null string still yields an instance, whose text is empty.
        StringPlus empty = (string)null;
        Assert.Equal("", empty.ToString());
        // Converting a null StringPlus to string throws instead of returning null.
        Assert.Throws<NullReferenceException>(() => { string s = (StringPlus)null; });
    }

    static void Tamper(object mixer, object value)
    {
        // Writes the private _value field directly, bypassing the Value setter.
        mixer.GetType().GetField("_value", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(mixer, value);
    }

    [Fact]
    public void H5_Mixers_give_back_their_value_and_0_once_the_plain_value_is_edited()
    {
        TestWorld.Reset();
        IntMixer i = new IntMixer();
        Assert.Equal(0, i.Value);
        i.Value = -7;
        Assert.Equal(-7, i.Value);
        i.Value = 123456;
        Assert.Equal(123456, i.Value);
        // After _value is changed outside the setter, Value reads 0 instead of 999999.
        Tamper(i, 999999);
        Assert.Equal(0, i.Value);
        // The constructor sets the starting value, and uint.MaxValue comes back intact.
        UintMixer u = new UintMixer(uint.MaxValue);
        Assert.Equal(uint.MaxValue, u.Value);
        u.Value = 42;
        Assert.Equal(42u, u.Value);
        Tamper(u, 43u);
        Assert.Equal(0u, u.Value);
    }

    [Fact]
    public void H6_Tools_find_add_reparent_convert_list_clips_and_destroy_children()
    {
        TestWorld.Reset();
        GameObject root = new GameObject("root");
        root.layer = 5;
        root.transform.position = new Vector3(10, 0, 0);
        // The new child takes the parent's layer and sits at the parent's world position.
        GameObject a = Tools.addChild(root);
        a.name = "a";
        Assert.Same(root.transform, a.transform.parent);
        Assert.Equal(5, a.layer);
        Assert.Equal(new Vector3(10, 0, 0), a.transform.position);
        GameObject b = Tools.addChild(a);
        b.name = "b";
        ItemTag tag = b.AddComponent<ItemTag>();
        Assert.Same(b, Tools.FindChild(root, "a/b"));
        // FindChild follows a path from the root, so "b", a grandchild, is not found by name
        // alone.
        Assert.Null(Tools.FindChild(root, "b"));
        Assert.Null(Tools.FindChild(null, "a"));
        Assert.Same(tag, root.FindInChild<ItemTag>("a/b"));
        // With no path, the component is looked up on the object itself.
        Assert.Same(tag, b.FindInChild<ItemTag>());
        Assert.Null(root.FindInChild<ItemTag>("a"));

        GameObject prefab = new GameObject("p");
        prefab.AddComponent<ItemTag>();
        prefab.transform.position = new Vector3(1, 2, 3);
        prefab.transform.localScale = new Vector3(2, 2, 2);
        // With a prefab, a copy is made under root with the parent's layer, zero local position
        // and unit scale; its components come along.
        GameObject copy = Tools.addChild(root, prefab);
        Assert.Same(root.transform, copy.transform.parent);
        Assert.Equal(5, copy.layer);
        Assert.Equal(Vector3.zero, copy.transform.localPosition);
        Assert.Equal(Vector3.one, copy.transform.localScale);
        Assert.NotNull(copy.GetComponent<ItemTag>());

        // Relation reparents while keeping the local position and scale.
        Tools.Relation(prefab, root.transform);
        Assert.Same(root.transform, prefab.transform.parent);
        Assert.Equal(new Vector3(1, 2, 3), prefab.transform.localPosition);
        Assert.Equal(new Vector3(2, 2, 2), prefab.transform.localScale);
        // A null parent leaves the current parent in place.
        Tools.Relation(prefab, null);
        Assert.Same(root.transform, prefab.transform.parent);

        // To3D maps the vector's y to z and sets y to 0; To2D takes x and z.
        Assert.Equal(new Vector3(1, 0, 2), new Vector2(1, 2).To3D());
        Assert.Equal(new Vector2(1, 3), new Vector3(1, 2, 3).To2D());

        Animation anim = root.AddComponent<Animation>();
        AnimationClip idle = new AnimationClip();
        AnimationClip run = new AnimationClip();
        anim.AddClip(idle, "idle");
        anim.AddClip(run, "run");
        // Clips come back in the order they were added.
        Assert.Equal(new[] { idle, run }, Tools.GetAnimationClips(anim));
        Assert.Equal(new[] { "idle", "run" }, Array.ConvertAll(Tools.GetAnimationStates(anim), s => s.name));
        Assert.Empty(Tools.GetAnimationStates(null));

        // The three children are a, the prefab copy and the reparented prefab.
        Assert.Equal(3, root.transform.childCount);
        Tools.DestroyAllChilds(root.transform);
        // Destruction takes effect only after a frame passes.
        TestWorld.Frames(1);
        Assert.Equal(0, root.transform.childCount);
        // The grandchild b goes with a, and Unity's overloaded == reports the destroyed object as
        // null.
        Assert.True(b == null);
    }

    [Fact]
    public void H7_JsonHelp_turns_vectors_and_lists_into_JSON_and_back()
    {
        TestWorld.Reset();
        List<Vector3> path = new List<Vector3> { new Vector3(1.5f, -2, 0.25f), new Vector3(300, 4, -5) };
        // Round-tripping through text makes the readers work on the types SimpleJson produces when
        // parsing.
        string text = SimpleJson.SimpleJson.SerializeObject(JsonHelp.ToJosnVector3List(path));
        List<Vector3> back = JsonHelp.ToVecter3List((JsonArray)SimpleJson.SimpleJson.DeserializeObject(text));
        Assert.Equal(path, back);
        text = SimpleJson.SimpleJson.SerializeObject(JsonHelp.ToJson(new Vector3(0, 1, -1)));
        Assert.Equal(new Vector3(0, 1, -1), JsonHelp.ToVector3((JsonObject)SimpleJson.SimpleJson.DeserializeObject(text)));
        // An array holding a number rather than an object throws NullReferenceException.
        Assert.Throws<NullReferenceException>(() => JsonHelp.ToVecter3List(new JsonArray { 1 }));
    }

    [Fact]
    public void H8_ReflectionUtils_answers_on_types_and_SafeDictionary_keeps_the_first_value()
    {
        TestWorld.Reset();
        FieldInfo field = typeof(UtilityTests).GetField("marked");
        Assert.Equal("marked", ((DescriptionAttribute)ReflectionUtils.GetAttribute(field, typeof(DescriptionAttribute))).Description);
        Assert.Null(ReflectionUtils.GetAttribute(field, typeof(ObsoleteAttribute)));
        // A null member gives null rather than an exception.
        Assert.Null(ReflectionUtils.GetAttribute((MemberInfo)null, typeof(DescriptionAttribute)));
        // The Type overload reads attributes declared on a type.
        Assert.NotNull(ReflectionUtils.GetAttribute(typeof(DescriptionAttribute), typeof(AttributeUsageAttribute)));
        Assert.Null(ReflectionUtils.GetAttribute(typeof(UtilityTests), typeof(AttributeUsageAttribute)));
        Assert.True(ReflectionUtils.IsNullableType(typeof(int?)));
        Assert.False(ReflectionUtils.IsNullableType(typeof(int)));
        Assert.True(ReflectionUtils.IsTypeDictionary(typeof(JsonObject)));
        Assert.True(ReflectionUtils.IsTypeDictionary(typeof(IDictionary<string, int>)));
        Assert.False(ReflectionUtils.IsTypeDictionary(typeof(List<int>)));
        Assert.True(ReflectionUtils.IsTypeGenericeCollectionInterface(typeof(IEnumerable<int>)));
        // List<int> is a class, not a generic collection interface, so it is rejected.
        Assert.False(ReflectionUtils.IsTypeGenericeCollectionInterface(typeof(List<int>)));
        // The long 3 is converted to the nullable's underlying int.
        Assert.Equal(3, ReflectionUtils.ToNullableType(3L, typeof(int?)));
        Assert.Null(ReflectionUtils.ToNullableType(null, typeof(int?)));

        SafeDictionary<string, int> dict = new SafeDictionary<string, int>();
        dict.Add("a", 1);
        // A repeated Add neither throws nor replaces the first value.
        dict.Add("a", 2);
        dict.Add("b", 3);
        Assert.Equal(1, dict["a"]);
        int value;
        Assert.False(dict.TryGetValue("c", out value));
        Assert.Throws<KeyNotFoundException>(() => dict["c"]);
        List<string> keys = new List<string>();
        foreach (KeyValuePair<string, int> pair in dict) keys.Add(pair.Key);
        // Enumeration yields each key once, in the order added.
        Assert.Equal(new[] { "a", "b" }, keys);
    }

    [Fact]
    public void H9_Message_shows_its_name_body_and_type_through_IMessage()
    {
        TestWorld.Reset();
        IMessage message = new Message("Open", 5);
        Assert.Equal("Open", message.Name);
        // A null Body or Type is shown as the word "null".
        Assert.Equal("Notification Name: Open\nBody:5\nType:null", message.ToString());
        message.Body = null;
        message.Type = "ui";
        Assert.Equal("Notification Name: Open\nBody:null\nType:ui", message.ToString());
        Assert.Equal("Notification Name: Close\nBody:null\nType:null", new Message("Close").ToString());
    }
}
