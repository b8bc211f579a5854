using LuaFramework;
using LuaInterface;
using UnityEngine;
using Xunit;

/// <summary>
/// Movement, triggers and grass (F6-F11, F13): components on objects over stepped frames, their calls to Lua.
/// </summary>
public class MovementTests
{
    static void Near(Vector3 expected, Vector3 actual, float eps = 1e-3f)
    {
        Assert.True((expected - actual).magnitude < eps, "expected " + expected + ", got " + actual);
    }

    static void Turned(Transform t, float x, float y, float z)
    {
        Near(Quaternion.Euler(x, y, z) * Vector3.forward, t.localRotation * Vector3.forward);
    }

    static GameObject Box(string name, Vector3 position, bool trigger = false, bool body = false)
    {
        GameObject go = new GameObject(name);
        go.transform.position = position;
        go.AddComponent<BoxCollider>().isTrigger = trigger;
        if (body) go.AddComponent<Rigidbody>().useGravity = false;
        return go;
    }

    [Fact]
    public void F7_ShootRotateControl_turns_with_a_moving_touch_within_its_limits()
    {
        TestWorld.Reset();
        GameObject gun = new GameObject("Gun");
        gun.transform.localEulerAngles = new Vector3(0, 10, 0);
        gun.AddComponent<ShootRotateControl>();
        Input.SetAxis("Mouse X", 40);
        Input.SetAxis("Mouse Y", -10);
        Input.SetTouches(new Touch { phase = TouchPhase.Began });
        TestWorld.Frames(3);
        Near(new Vector3(0, 10, 0), gun.transform.localEulerAngles);
        Input.SetTouches(new Touch { phase = TouchPhase.Moved });
        TestWorld.Frames(1);
        Input.SetTouches(new Touch { phase = TouchPhase.Stationary });
        TestWorld.Frames(1);
        // 10 + 40 * 25 * 0.02 degrees of yaw, 10 * 12 * 0.02 of pitch.
        Turned(gun.transform, 2.4f, 30, 0);
        Input.SetTouches(new Touch { phase = TouchPhase.Moved });
        TestWorld.Frames(10);
        Turned(gun.transform, 15, 30, 0);
        Input.SetAxis("Mouse X", -40);
        Input.SetTouches(new Touch { phase = TouchPhase.Moved }, new Touch { phase = TouchPhase.Moved });
        TestWorld.Frames(3);
        Turned(gun.transform, 15, 30, 0);
        Input.SetTouches(new Touch { phase = TouchPhase.Moved });
        TestWorld.Frames(10);
        Turned(gun.transform, 15, -30, 0);
    }

    [Fact]
    public void F10_SpaceMoveControl_LerpMove_and_FollowTarget_move_toward_their_targets()
    {
        LuaManager lua = LuaRecorder.Boot();
        lua.DoString("function Callbacks() return function() R('reached') end, function() R('gone') end end");
        object[] callbacks = lua.CallFunction("Callbacks");
        GameObject target = new GameObject("Target");
        target.transform.position = new Vector3(3, 0, 0);
        SpaceMoveControl arrow = new GameObject("Arrow").AddComponent<SpaceMoveControl>();
        arrow.MoveTo(new Vector3(0, 0, 1), target, 10, (LuaFunction)callbacks[0]);
        Assert.Equal(new Vector3(0, 0, 1), arrow.transform.position);
        TestWorld.Frames(12);
        Near(target.transform.position, arrow.transform.position);
        target.transform.position = new Vector3(5, 0, 0);
        TestWorld.Frames(12);
        Near(new Vector3(3, 0, 0), arrow.transform.position);
        Assert.Equal("reached", LuaRecorder.Rec(lua));

        // Toward: the direction's length scales the speed; it ends at maxDistance from the start, at most a step beyond.
        arrow.MoveToward(new Vector3(0, 0, 0), new Vector3(0, 0, 2), 5, 1, (LuaFunction)callbacks[1]);
        TestWorld.Frames(15);
        float z = arrow.transform.position.z;
        Assert.True(z >= 1 - 1e-4f && z <= 1.2f + 1e-4f, "z " + z);
        Assert.Equal("gone", LuaRecorder.Rec(lua));

        // MoveTo a target that is destroyed on the way ends there, calling back.
        arrow.MoveTo(Vector3.zero, target, 1, (LuaFunction)callbacks[0]);
        Object.Destroy(target);
        TestWorld.Frames(3);
        Assert.Equal("reached", LuaRecorder.Rec(lua));

        // LerpMove (F10 slip: its Start sets the start): each frame a tenth of the way at speed 3 and 30 frames a second.
        GameObject plane = new GameObject("Plane");
        LerpMove lerp = plane.AddComponent<LerpMove>();
        lerp.moveSpeed = 3;
        lerp.target = new GameObject("Dest").transform;
        lerp.target.position = new Vector3(10, 0, 0);
        lerp.targetRota = lerp.target;
        lerp.target.rotation = Quaternion.Euler(0, 90, 0);
        TestWorld.Frames(2);
        Near(new Vector3(1.9f, 0, 0), plane.transform.position);
        Assert.Equal(17.1f, plane.transform.eulerAngles.y, 1);
        Assert.False(TestWorld.Logged("NullReferenceException"));

        FollowTarget follow = new GameObject("Label").AddComponent<FollowTarget>();
        follow.offset = new Vector3(0, 2, 0);
        follow.Target = plane.transform;
        Near(plane.transform.position + follow.offset, follow.transform.position);
        TestWorld.Frames(1);
        Near(plane.transform.position + follow.offset, follow.transform.position);
        plane.SetActive(false);
        TestWorld.Frames(1);
        Assert.Equal(Vector3.zero, follow.transform.localPosition);
    }

    [Fact]
    public void F11_InterActive_Transfer_and_ColliderListener_report_triggers_to_Lua()
    {
        LuaManager lua = LuaRecorder.Boot();
        lua.DoString("for _, v in ipairs({ 'AirWallView', 'HunterGrassView', 'InteractiveView', 'TransferView' }) do _G[v] = { " +
            "OnTriggerEnter = function(e) R(v, 'enter', e.arg, e.colliderObj ~= nil) end, OnTriggerExit = function(e) R(v, 'exit', e.arg) end } end");
        Vector3 far = new Vector3(100, 0, 100);
        Box("Wall_AirWall", far, true).AddComponent<InterActive>();
        Box("Bush_HunterGrass", far + new Vector3(10, 0, 0), true).AddComponent<InterActive>();
        InterActive plain = Box("Chest", far + new Vector3(20, 0, 0), true).AddComponent<InterActive>();
        Box("Portal", far + new Vector3(30, 0, 0), true).AddComponent<Transfer>();
        GameObject me = Box("Me", far + new Vector3(0, 50, 0), false, true);
        foreach (float x in new[] { 0f, 10f, 20f, 30f })
        {
            me.transform.position = far + new Vector3(x, 0, 0);
            TestWorld.Frames(1);
            me.transform.position = far + new Vector3(x, 50, 0);
            TestWorld.Frames(1);
        }
        Assert.Equal("AirWallView enter Me true;InteractiveView enter Me true;InteractiveView exit Me;" +
            "HunterGrassView enter Me true;HunterGrassView exit Me;InteractiveView enter Me true;InteractiveView exit Me;" +
            "TransferView enter Me true", LuaRecorder.Rec(lua));

        GameObject enemy = Box("Enemy", far + new Vector3(40, 0, 0));
        enemy.AddComponent<ColliderListener>();
        TestWorld.Frames(1);
        Rigidbody rb = enemy.GetComponent<Rigidbody>();
        Assert.True(enemy.GetComponent<BoxCollider>().isTrigger);
        Assert.Equal((false, RigidbodyConstraints.FreezePosition), (rb.useGravity, rb.constraints));
        Box("Arrow", far + new Vector3(40, 0.5f, 0));
        TestWorld.Frames(1);
        Assert.Equal("ON_SHOOT_ENEMY_REACH Arrow", LuaRecorder.Rec(lua));

        GameObject ground = Box("Ground", far + new Vector3(20, 0.2f, 0));
        ground.tag = "WalkAble";
        plain.transform.position = far + new Vector3(20, 2, 0);
        Assert.Equal(0.7f, plain.checkGround(), 4);
        plain.transform.position = far + new Vector3(20, 5, 0);
        Assert.Equal(0f, plain.checkGround());
        ground.tag = "Untagged";
        plain.transform.position = far + new Vector3(20, 2, 0);
        Assert.Equal(0f, plain.checkGround());
    }

    static MeshFilter GrassMesh(string name, Vector3 position)
    {
        GameObject go = new GameObject(name);
        go.transform.position = position;
        MeshFilter mf = go.AddComponent<MeshFilter>();
        mf.sharedMesh = new Mesh { vertices = new[] { new Vector3(1, 2, 0.1f), new Vector3(0, 0, 1) } };
        go.AddComponent<MeshRenderer>().material = new Material(Shader.Find("Diffuse")) { color = Color.white };
        return mf;
    }

    [Fact]
    public void F13_Grass_squashes_near_the_player_and_Grass2_bends_reports_FALLDOWN_and_fades()
    {
        LuaManager lua = LuaRecorder.Boot();
        lua.DoString("GrassView = { SetGrassState = function(name, state) R('state', name, state) end }");
        GameObject me = new GameObject("Me");
        me.transform.position = new Vector3(50, 0, 50);
        Grass.Init(me);
        MeshFilter mf = GrassMesh("Grass", new Vector3(50, 0, 52));
        Mesh shared = mf.sharedMesh;
        Grass grass = mf.gameObject.AddComponent<Grass>();
        grass.mesh_filter = mf;
        TestWorld.Frames(2);
        Assert.Equal("", LuaRecorder.Rec(lua));
        me.transform.position = new Vector3(50, 0, 51.5f);
        TestWorld.Frames(15);
        Assert.Equal("ON_BUTTON_GRASSWLAK_AUDIO ", LuaRecorder.Rec(lua));
        Near(new Vector3(1.1f, 2.2f, 0.05f), mf.mesh.vertices[0]);
        Assert.Equal(new Vector3(1, 2, 0.1f), shared.vertices[0]);
        me.transform.position = new Vector3(50, 0, 50);
        TestWorld.Frames(15);
        Assert.Equal("ON_BUTTON_GRASSWLAK_AUDIO ", LuaRecorder.Rec(lua));
        Near(new Vector3(1, 2, 0.1f), mf.mesh.vertices[0]);

        MeshFilter mf2 = GrassMesh("Grass2", new Vector3(60, 0, 50));
        Grass2 bush = mf2.gameObject.AddComponent<Grass2>();
        bush.mesh_filter = mf2;
        me.transform.position = new Vector3(60, 0, 49.5f);
        TestWorld.Frames(10);
        Vector3[] bent = mf2.mesh.vertices;
        Assert.Equal(new Vector3(1, 2, 0.1f), bent[0]);
        Assert.NotEqual(new Vector3(0, 0, 1), bent[1]);
        Assert.Equal(1f, bent[1].magnitude, 4);
        Assert.Equal("ON_BUTTON_GRASSWLAK_AUDIO ", LuaRecorder.Rec(lua));
        TestWorld.Frames(30);
        Assert.Contains("state Grass2 1", LuaRecorder.Rec(lua));
        Material mat = mf2.GetComponent<MeshRenderer>().material;
        Assert.Equal("Transparent/Diffuse ZWrite", mat.shader.name);
        Assert.InRange(mat.color.a, 0.7f, 0.99f);
        TestWorld.Frames(30);
        Assert.True(mat.color.a < 0.05f);
    }
}
