/*
 * Exercises movement, trigger and grass components by building objects in a test world, driving
 * input or calling move methods, stepping frames and asserting on transforms, meshes and what Lua
 * recorded. Helpers build boxes, ground tagged WalkAble, tile maps handed to FindPathProxy and
 * MoveControl objects that target their own transform. Lua callbacks leave records that
 * LuaRecorder.Rec returns; each call yields only what was recorded since the previous one, as the
 * second Rec in F11 shows. Tests that change static state restore it in finally blocks. The
 * server-backed tests connect to a local GameServer.Server, poll it with Wait and disconnect
 * before the server is disposed.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using com.engine;
using com.game.scene;
using LuaFramework;
using LuaInterface;
using SimpleJson;
using UnityEngine;
using Xunit;

/// <summary>
/// Movement, triggers and grass (F6-F11, F13): components on objects over stepped frames, their calls to Lua.
/// </summary>
public class MovementTests
{
    /// <summary>
    /// Compares by distance, not per component: any pair whose difference is shorter than eps
    /// (default 0.001) passes, and the message prints both vectors.
    /// </summary>
    static void Near(Vector3 expected, Vector3 actual, float eps = 1e-3f)
    {
        Assert.True((expected - actual).magnitude < eps, "expected " + expected + ", got " + actual);
    }

    /// <summary>
    /// Compares where each rotation points the forward axis, so the same rotation written with
    /// different Euler angles (yaw -30 or 330) still matches; roll about forward is not checked.
    /// </summary>
    static void Turned(Transform t, float x, float y, float z)
    {
        Near(Quaternion.Euler(x, y, z) * Vector3.forward, t.localRotation * Vector3.forward);
    }

    /// <summary>
    /// A box collider at a world position; body adds a gravity-free Rigidbody, which Unity needs on
    /// one side of a pair for trigger events, as the moving Me box in F11 uses.
    /// </summary>
    static GameObject Box(string name, Vector3 position, bool trigger = false, bool body = false)
    {
        GameObject go = new GameObject(name);
        go.transform.position = position;
        go.AddComponent<BoxCollider>().isTrigger = trigger;
        if (body) go.AddComponent<Rigidbody>().useGravity = false;
        return go;
    }

    /// <summary>
    /// A map of one tile unit at the origin; rows[r][c] is tile (c, r): '.' ground, '#' blocked, 'J' ground to jump toward +z.
    /// </summary>
    static void Map(params string[] rows)
    {
        // Every row must be as long as the first; a shorter row throws on indexing, and an empty
        // rows array fails on rows[0].
        MapDataVo vo = new MapDataVo { TileUnit = 1, tileRow = rows.Length, tileCol = rows[0].Length };
        // The array is indexed column first, so tiles[c, r] is column c of row r.
        vo.tiles = new int[vo.tileCol, vo.tileRow];
        for (int r = 0; r < vo.tileRow; r++)
            for (int c = 0; c < vo.tileCol; c++)
                vo.tiles[c, r] = rows[r][c] == '#' ? 0 : rows[r][c] == 'J' ? GridNodeVo.Ground | GridNodeVo.JumpTop : GridNodeVo.Ground;
        // The map goes to the shared FindPathProxy instance and replaces any map an earlier test
        // set.
        FindPathProxy.Instance.SetMapData(vo);
    }

    static GameObject Ground(string name, Vector3 center, Vector3 size)
    {
        GameObject go = Box(name, center);
        go.GetComponent<BoxCollider>().size = size;
        // This tag is what the ground lookups in F8 and checkGround in F11 match; retagged
        // "Untagged", F11's ground stops counting.
        go.tag = "WalkAble";
        return go;
    }

    /// <summary>
    /// A Lua callback that records 'first' and then starts the next move.
    /// </summary>
    static LuaFunction Then(LuaManager lua, Action next)
    {
        // The chunk is evaluated with next as its vararg and element 0 is the returned closure; it
        // records 'first' before next runs, so a chained move's own callback shows as "first;...".
        return (LuaFunction)LuaFrameworkTests.Eval(lua, "(function(next) return function() R('first') next() end end)(...)", next)[0];
    }

    static T Mover<T>(string name, Vector3 position) where T : MoveControl
    {
        GameObject go = new GameObject(name);
        go.transform.position = position;
        T mover = go.AddComponent<T>();
        // The mover acts on its own transform, the one the tests read positions from.
        mover.target = go.transform;
        return mover;
    }

    [Fact]
    public void F6_NGUIJoystick_anchors_under_the_finger_and_clamps_the_thumb_while_pressed()
    {
        TestWorld.Reset();
        // Saved so the finally block can give later tests their screen size back.
        int width = Screen.width, height = Screen.height;
        try
        {
            // With orthographic size 320 on a 640-high screen one UI unit is one pixel, centred on
            // the screen: touch (320, 300) becomes (320 - 568, 300 - 320) = (-248, -20), where the
            // rocker is asserted to move.
            Screen.width = 1136;
            Screen.height = 640;
            GameObject camGo = new GameObject("UICamera");
            camGo.layer = LayerMask.NameToLayer("NGUI");
            Camera cam = camGo.AddComponent<Camera>();
            cam.orthographic = true;
            cam.orthographicSize = 320;
            // The camera renders only the NGUI layer it sits on.
            cam.cullingMask = 1 << camGo.layer;
            camGo.AddComponent<UICamera>();
            GameObject rocker = new GameObject("Rocker");
            rocker.AddComponent<UISprite>().width = 200;
            rocker.transform.localPosition = new Vector3(-400, -150, 0);
            GameObject thumb = new GameObject("Thumb");
            thumb.transform.SetParent(rocker.transform);
            thumb.transform.localPosition = Vector3.zero;
            thumb.AddComponent<UISprite>().width = 84;
            NGUIJoystick stick = thumb.AddComponent<NGUIJoystick>();
            stick.rockerTr = rocker.transform;
            // The static direction is zeroed first so earlier tests cannot leak into the asserts.
            MeMoveControl.direction = Vector3.zero;
            TestWorld.Frames(1);

            // Touches off the stick's area (right of it) or over another collider do not take it.
            Box("Button", new Vector3(-268, -120, 5)).GetComponent<BoxCollider>().size = new Vector3(50, 50, 1);
            // Touch (300, 200) maps to (-268, -120), the Button collider's centre, so it lands on
            // the button; x 900 lies right of the stick's area.
            foreach (float x in new[] { 900f, 300f })
            {
                Input.SetTouches(new Touch { fingerId = 1, position = new Vector2(x, 200), phase = TouchPhase.Began });
                TestWorld.Frames(1);
                Assert.False(NGUIJoystick.IsPressed);
            }
            // At height 300 the touch is clear of the button and takes the stick.
            Input.SetTouches(new Touch { fingerId = 1, position = new Vector2(300, 300), phase = TouchPhase.Began });
            TestWorld.Frames(1);
            Assert.True(NGUIJoystick.IsPressed);
            Input.SetTouches(new Touch { fingerId = 1, position = new Vector2(320, 300), phase = TouchPhase.Moved });
            TestWorld.Frames(1);
            // The rocker moves under the finger and the thumb stays at its centre.
            Near(new Vector3(-248, -20, 0), rocker.transform.position);
            Near(Vector3.zero, thumb.transform.localPosition);
            // Dragged 100 to the right: clamped to (200 - (84 - 24)) / 2.
            Input.SetTouches(new Touch { fingerId = 1, position = new Vector2(420, 300), phase = TouchPhase.Moved });
            TestWorld.Frames(1);
            // The drag of 100 exceeds the 70 limit, so the thumb stops at 70 while the direction
            // is still the unit vector along the drag.
            Near(new Vector3(70, 0, 0), thumb.transform.localPosition);
            Near(new Vector3(1, 0, 0), NGUIJoystick.dir);
            Near(new Vector3(1, 0, 0), MeMoveControl.direction);
            Assert.True(MeMoveControl.isCanMove);
            // 60 up is within 70, so the thumb follows exactly, and screen up turns into world +z
            // in the direction.
            Input.SetTouches(new Touch { fingerId = 1, position = new Vector2(320, 360), phase = TouchPhase.Moved });
            TestWorld.Frames(1);
            Near(new Vector3(0, 60, 0), thumb.transform.localPosition);
            Near(new Vector3(0, 0, 1), MeMoveControl.direction);
            // Another finger ending leaves the stick; its own finger ending resets it.
            Input.SetTouches(new Touch { fingerId = 2, position = new Vector2(320, 360), phase = TouchPhase.Ended });
            TestWorld.Frames(1);
            Assert.True(NGUIJoystick.IsPressed);
            Input.SetTouches(new Touch { fingerId = 1, position = new Vector2(320, 360), phase = TouchPhase.Ended });
            TestWorld.Frames(1);
            Assert.False(NGUIJoystick.IsPressed);
            // Release puts the rocker back at its start and zeroes thumb and direction; the tuple
            // checks all three at once.
            Assert.Equal((new Vector3(-400, -150, 0), Vector3.zero, Vector3.zero), (rocker.transform.localPosition, thumb.transform.localPosition, MeMoveControl.direction));

            // A drag sliding into the area takes the stick; with no touches left it is released.
            Input.SetTouches(new Touch { fingerId = 3, position = new Vector2(200, 250), phase = TouchPhase.Moved });
            TestWorld.Frames(1);
            Assert.True(NGUIJoystick.IsPressed);
            // With no touches at all the stick lets go.
            Input.SetTouches();
            TestWorld.Frames(1);
            Assert.False(NGUIJoystick.IsPressed);
        }
        finally
        {
            // Restoring the statics here keeps a failed assert from leaving the joystick pressed
            // or the player movable for other tests.
            Screen.width = width;
            Screen.height = height;
            NGUIJoystick.IsPressed = false;
            MeMoveControl.direction = Vector3.zero;
            MeMoveControl.isCanMove = false;
        }
    }

    [Fact]
    public void F6_NGUIJoystick_under_the_booted_UIRoot_moves_the_player_only_for_a_touch_inside_its_area()
    {
        LuaManager lua = LuaRecorder.Boot();
        using (GameServer.Server server = new GameServer.Server(0, null))
        {
            MeMoveControl me = Me(lua, server);
            GameObject rocker = new GameObject("Rocker");
            // Parented under the booted UI root's main container with worldPositionStays false, so
            // its local position is in that UI's space rather than a bare camera's.
            rocker.transform.SetParent(GameObject.Find("UIRoot/Container_Main").transform, false);
            rocker.transform.localPosition = new Vector3(-400, -150, 0);
            rocker.AddComponent<UISprite>().width = 200;
            GameObject thumb = new GameObject("Thumb");
            thumb.transform.SetParent(rocker.transform, false);
            thumb.AddComponent<UISprite>().width = 84;
            thumb.AddComponent<NGUIJoystick>().rockerTr = rocker.transform;
            TestWorld.Frames(1);
            Vector3 start = me.transform.position;
            // On the 1280 x 720 screen the stick's area ends at x 909 and its base shows at (240, 210).
            Input.SetTouches(new Touch { fingerId = 1, position = new Vector2(1200, 200), phase = TouchPhase.Began });
            TestWorld.Frames(1);
            // A finger that began outside the area drags without taking the stick, so the player
            // does not move over three frames.
            Input.SetTouches(new Touch { fingerId = 1, position = new Vector2(1100, 200), phase = TouchPhase.Moved });
            TestWorld.Frames(3);
            Assert.Equal(start, me.transform.position);
            Input.SetTouches(new Touch { fingerId = 2, position = new Vector2(240, 210), phase = TouchPhase.Began });
            TestWorld.Frames(1);
            Input.SetTouches(new Touch { fingerId = 2, position = new Vector2(300, 210), phase = TouchPhase.Moved });
            TestWorld.Frames(3);
            // 60 to the right stays under the clamp of 70, so the thumb follows it exactly.
            Near(new Vector3(60, 0, 0), thumb.transform.localPosition);
            // Only a distance above 0.4 is required; no exact path is asserted.
            Assert.True((me.transform.position - start).magnitude > 0.4f);
            Input.SetTouches(new Touch { fingerId = 2, position = new Vector2(300, 210), phase = TouchPhase.Ended });
            TestWorld.Frames(2);
            Assert.False(NGUIJoystick.IsPressed || MeMoveControl.isCanMove);
            // The socket is closed before the using block disposes the server.
            LuaHelper.GetNetManager().Disconnect();
        }
    }

    [Fact]
    public void F7_ShootRotateControl_turns_with_a_moving_touch_within_its_limits()
    {
        TestWorld.Reset();
        GameObject gun = new GameObject("Gun");
        gun.transform.localEulerAngles = new Vector3(0, 10, 0);
        gun.AddComponent<ShootRotateControl>();
        // The axes give the turn amounts; they stay set while the touch phases change.
        Input.SetAxis("Mouse X", 40);
        Input.SetAxis("Mouse Y", -10);
        Input.SetTouches(new Touch { phase = TouchPhase.Began });
        // Three frames of a Began touch leave the yaw at 10.
        TestWorld.Frames(3);
        Near(new Vector3(0, 10, 0), gun.transform.localEulerAngles);
        Input.SetTouches(new Touch { phase = TouchPhase.Moved });
        TestWorld.Frames(1);
        // The single Moved frame did the turn; the Stationary frame after it adds none.
        Input.SetTouches(new Touch { phase = TouchPhase.Stationary });
        TestWorld.Frames(1);
        // 10 + 40 * 25 * 0.02 degrees of yaw, 10 * 12 * 0.02 of pitch.
        Turned(gun.transform, 2.4f, 30, 0);
        Input.SetTouches(new Touch { phase = TouchPhase.Moved });
        TestWorld.Frames(10);
        // Ten more Moved frames clamp pitch at 15 and yaw at 30.
        Turned(gun.transform, 15, 30, 0);
        Input.SetAxis("Mouse X", -40);
        // With two touches moving, even the reversed axis turns nothing.
        Input.SetTouches(new Touch { phase = TouchPhase.Moved }, new Touch { phase = TouchPhase.Moved });
        TestWorld.Frames(3);
        Turned(gun.transform, 15, 30, 0);
        Input.SetTouches(new Touch { phase = TouchPhase.Moved });
        TestWorld.Frames(10);
        // Back to one touch, -40 of Mouse X swings the yaw down to the -30 limit.
        Turned(gun.transform, 15, -30, 0);
    }

    [Fact]
    public void F10_SpaceMoveControl_LerpMove_and_FollowTarget_move_toward_their_targets()
    {
        LuaManager lua = LuaRecorder.Boot();
        // Index 0 of the returned pair records 'reached', index 1 'gone'.
        lua.DoString("function Callbacks() return function() R('reached') end, function() R('gone') end end");
        object[] callbacks = lua.CallFunction("Callbacks");
        GameObject target = new GameObject("Target");
        target.transform.position = new Vector3(3, 0, 0);
        SpaceMoveControl arrow = new GameObject("Arrow").AddComponent<SpaceMoveControl>();
        // MoveTo places the arrow at the start position at once, before any frame.
        arrow.MoveTo(new Vector3(0, 0, 1), target, 10, (LuaFunction)callbacks[0]);
        Assert.Equal(new Vector3(0, 0, 1), arrow.transform.position);
        TestWorld.Frames(12);
        // Twelve frames at speed 10 cover the sqrt(3 * 3 + 1 * 1), about 3.16, from (0, 0, 1) to
        // the target.
        Near(target.transform.position, arrow.transform.position);
        target.transform.position = new Vector3(5, 0, 0);
        TestWorld.Frames(12);
        // After arriving the arrow stops following: the target moved to x 5 leaves it at x 3, and
        // 'reached' is recorded once.
        Near(new Vector3(3, 0, 0), arrow.transform.position);
        Assert.Equal("reached", LuaRecorder.Rec(lua));

        // Toward: the direction's length scales the speed; it ends at maxDistance from the start, at most a step beyond.
        arrow.MoveToward(new Vector3(0, 0, 0), new Vector3(0, 0, 2), 5, 1, (LuaFunction)callbacks[1]);
        TestWorld.Frames(15);
        float z = arrow.transform.position.z;
        // The lower bound is maxDistance 1; the extra 0.2 allows a single step of overshoot.
        Assert.True(z >= 1 - 1e-4f && z <= 1.2f + 1e-4f, "z " + z);
        Assert.Equal("gone", LuaRecorder.Rec(lua));
        // A callback that starts the next move: that move calls back too.
        arrow.MoveToward(Vector3.zero, new Vector3(0, 0, 2), 5, 1,
            Then(lua, () => arrow.MoveToward(Vector3.zero, new Vector3(0, 0, 2), 5, 1, (LuaFunction)callbacks[1])));
        TestWorld.Frames(30);
        // One 'gone' only: the first callback records 'first' and starts the second move, whose
        // callback records 'gone'.
        Assert.Equal("first;gone", LuaRecorder.Rec(lua));

        // MoveTo a target that is destroyed on the way ends there, calling back.
        arrow.MoveTo(Vector3.zero, target, 1, (LuaFunction)callbacks[0]);
        // Destroying the target mid-move ends the move within three frames and still calls back.
        UnityEngine.Object.Destroy(target);
        TestWorld.Frames(3);
        Assert.Equal("reached", LuaRecorder.Rec(lua));

        // LerpMove (F10 slip: its Start sets the start): each frame a tenth of the way at speed 3 and 30 frames a second.
        GameObject plane = new GameObject("Plane");
        LerpMove lerp = plane.AddComponent<LerpMove>();
        // Speed 3 at 30 frames a second gives a factor of 0.1: x goes 0, 1, then 1 + 0.1 * 9 =
        // 1.9, and yaw 0, 9, then 9 + 0.1 * 81 = 17.1.
        lerp.moveSpeed = 3;
        lerp.target = new GameObject("Dest").transform;
        lerp.target.position = new Vector3(10, 0, 0);
        // Position and rotation chase the same destination transform.
        lerp.targetRota = lerp.target;
        lerp.target.rotation = Quaternion.Euler(0, 90, 0);
        TestWorld.Frames(2);
        Near(new Vector3(1.9f, 0, 0), plane.transform.position);
        Assert.Equal(17.1f, plane.transform.eulerAngles.y, 1);
        // These frames must not have logged a NullReferenceException.
        Assert.False(TestWorld.Logged("NullReferenceException"));

        FollowTarget follow = new GameObject("Label").AddComponent<FollowTarget>();
        follow.offset = new Vector3(0, 2, 0);
        // Setting Target places the label at target plus offset immediately, before any frame.
        follow.Target = plane.transform;
        Near(plane.transform.position + follow.offset, follow.transform.position);
        TestWorld.Frames(1);
        Near(plane.transform.position + follow.offset, follow.transform.position);
        plane.SetActive(false);
        TestWorld.Frames(1);
        // Once the target is inactive the label's local position is reset to zero.
        Assert.Equal(Vector3.zero, follow.transform.localPosition);
    }

    [Fact]
    public void F11_InterActive_Transfer_and_ColliderListener_report_triggers_to_Lua()
    {
        LuaManager lua = LuaRecorder.Boot();
        // Four view tables whose handlers record view name, event, e.arg and, on enter only,
        // whether e.colliderObj is set.
        lua.DoString("for _, v in ipairs({ 'AirWallView', 'HunterGrassView', 'InteractiveView', 'TransferView' }) do _G[v] = { " +
            "OnTriggerEnter = function(e) R(v, 'enter', e.arg, e.colliderObj ~= nil) end, OnTriggerExit = function(e) R(v, 'exit', e.arg) end } end");
        Vector3 far = new Vector3(100, 0, 100);
        Box("Wall_AirWall", far, true).AddComponent<InterActive>();
        Box("Bush_HunterGrass", far + new Vector3(10, 0, 0), true).AddComponent<InterActive>();
        InterActive plain = Box("Chest", far + new Vector3(20, 0, 0), true).AddComponent<InterActive>();
        Box("Portal", far + new Vector3(30, 0, 0), true).AddComponent<Transfer>();
        // Me is a solid box with a gravity-free Rigidbody, 50 above the row so it starts outside
        // every trigger; the triggers stand 10 apart.
        GameObject me = Box("Me", far + new Vector3(0, 50, 0), false, true);
        // Each pass drops Me into one box for a frame and lifts it out for a frame, giving an
        // enter and then an exit.
        foreach (float x in new[] { 0f, 10f, 20f, 30f })
        {
            me.transform.position = far + new Vector3(x, 0, 0);
            TestWorld.Frames(1);
            me.transform.position = far + new Vector3(x, 50, 0);
            TestWorld.Frames(1);
        }
        // Records come in visiting order; nothing follows the TransferView enter, although Me is
        // lifted out of the Portal too.
        Assert.Equal("AirWallView enter Me true;InteractiveView enter Me true;InteractiveView exit Me;" +
            "HunterGrassView enter Me true;HunterGrassView exit Me;InteractiveView enter Me true;InteractiveView exit Me;" +
            "TransferView enter Me true", LuaRecorder.Rec(lua));

        GameObject enemy = Box("Enemy", far + new Vector3(40, 0, 0));
        // After one frame ColliderListener has made the collider a trigger and added a Rigidbody
        // without gravity and with frozen position.
        enemy.AddComponent<ColliderListener>();
        TestWorld.Frames(1);
        Rigidbody rb = enemy.GetComponent<Rigidbody>();
        Assert.True(enemy.GetComponent<BoxCollider>().isTrigger);
        Assert.Equal((false, RigidbodyConstraints.FreezePosition), (rb.useGravity, rb.constraints));
        // The arrow has no Rigidbody; the enemy's one lets the overlap register.
        Box("Arrow", far + new Vector3(40, 0.5f, 0));
        TestWorld.Frames(1);
        Assert.Equal("ON_SHOOT_ENEMY_REACH Arrow", LuaRecorder.Rec(lua));

        // The default box size is 1, so this ground's top is 0.2 + 0.5 = 0.7, the value
        // checkGround returns from 2 up.
        GameObject ground = Box("Ground", far + new Vector3(20, 0.2f, 0));
        ground.tag = "WalkAble";
        plain.transform.position = far + new Vector3(20, 2, 0);
        Assert.Equal(0.7f, plain.checkGround(), 4);
        // From 5 up no ground is found and it returns 0.
        plain.transform.position = far + new Vector3(20, 5, 0);
        Assert.Equal(0f, plain.checkGround());
        // Retagged, the same box no longer counts as ground.
        ground.tag = "Untagged";
        plain.transform.position = far + new Vector3(20, 2, 0);
        Assert.Equal(0f, plain.checkGround());
    }

    /// <summary>
    /// Two vertices are enough to track vertex 0 and vertex 1; the white Diffuse material's alpha
    /// is what F13 watches fade.
    /// </summary>
    static MeshFilter GrassMesh(string name, Vector3 position)
    {
        GameObject go = new GameObject(name);
        go.transform.position = position;
        MeshFilter mf = go.AddComponent<MeshFilter>();
        // Set as sharedMesh, so reading mf.mesh later makes a per-object copy and this mesh keeps
        // its vertices, as F13 checks.
        mf.sharedMesh = new Mesh { vertices = new[] { new Vector3(1, 2, 0.1f), new Vector3(0, 0, 1) } };
        go.AddComponent<MeshRenderer>().material = new Material(Shader.Find("Diffuse")) { color = Color.white };
        return mf;
    }

    [Fact]
    public void F13_Grass_squashes_near_the_player_and_Grass2_bends_reports_FALLDOWN_and_fades()
    {
        LuaManager lua = LuaRecorder.Boot();
        // SetGrassState records 'state', the grass name and the state.
        lua.DoString("GrassView = { SetGrassState = function(name, state) R('state', name, state) end }");
        GameObject me = new GameObject("Me");
        me.transform.position = new Vector3(50, 0, 50);
        // The player object is handed to Grass before any grass exists.
        Grass.Init(me);
        MeshFilter mf = GrassMesh("Grass", new Vector3(50, 0, 52));
        Mesh shared = mf.sharedMesh;
        Grass grass = mf.gameObject.AddComponent<Grass>();
        grass.mesh_filter = mf;
        TestWorld.Frames(2);
        // Two units away, nothing is recorded.
        Assert.Equal("", LuaRecorder.Rec(lua));
        me.transform.position = new Vector3(50, 0, 51.5f);
        TestWorld.Frames(15);
        // Half a unit away, the walk audio event is recorded once over 15 frames.
        Assert.Equal("ON_BUTTON_GRASSWLAK_AUDIO ", LuaRecorder.Rec(lua));
        // Vertex 0 is squashed: x and y grow by a tenth and z halves.
        Near(new Vector3(1.1f, 2.2f, 0.05f), mf.mesh.vertices[0]);
        Assert.Equal(new Vector3(1, 2, 0.1f), shared.vertices[0]);
        me.transform.position = new Vector3(50, 0, 50);
        TestWorld.Frames(15);
        // Stepping away records the audio event again and restores vertex 0.
        Assert.Equal("ON_BUTTON_GRASSWLAK_AUDIO ", LuaRecorder.Rec(lua));
        Near(new Vector3(1, 2, 0.1f), mf.mesh.vertices[0]);

        MeshFilter mf2 = GrassMesh("Grass2", new Vector3(60, 0, 50));
        Grass2 bush = mf2.gameObject.AddComponent<Grass2>();
        bush.mesh_filter = mf2;
        me.transform.position = new Vector3(60, 0, 49.5f);
        TestWorld.Frames(10);
        Vector3[] bent = mf2.mesh.vertices;
        // Grass2 keeps vertex 0 and rotates vertex 1, whose length stays 1, so the mesh bends
        // rather than stretches.
        Assert.Equal(new Vector3(1, 2, 0.1f), bent[0]);
        Assert.NotEqual(new Vector3(0, 0, 1), bent[1]);
        Assert.Equal(1f, bent[1].magnitude, 4);
        Assert.Equal("ON_BUTTON_GRASSWLAK_AUDIO ", LuaRecorder.Rec(lua));
        // Walking away while it falls starts no second fall.
        me.transform.position = new Vector3(60, 0, 45);
        TestWorld.Frames(30);
        string rec = LuaRecorder.Rec(lua);
        // The fall reports state 1 to GrassView, and leaving records no audio.
        Assert.Contains("state Grass2 1", rec);
        Assert.DoesNotContain("AUDIO", rec);
        Material mat = mf2.GetComponent<MeshRenderer>().material;
        // The shader is swapped for a transparent one so the fade can show.
        Assert.Equal("Transparent/Diffuse ZWrite", mat.shader.name);
        // Thirty frames in, alpha is partway down; thirty more take it under 0.05.
        Assert.InRange(mat.color.a, 0.7f, 0.99f);
        TestWorld.Frames(30);
        Assert.True(mat.color.a < 0.05f);
    }

    [Fact]
    public void F8_MoveControl_slides_along_walls_follows_paths_jumps_and_keeps_to_the_ground()
    {
        LuaManager lua = LuaRecorder.Boot();
        lua.DoString("function Cb() return function() R('found') end end");
        LuaFunction found = (LuaFunction)lua.CallFunction("Cb")[0];
        // Column 4 is blocked in every row, row 5 is blocked from column 4 to 10 with column 11
        // open, and column 1 of rows 4 and 5 is blocked ahead of the jump tile at (1, 3).
        Map("....#.......", "....#.......", "....#.......", ".J..#.......", ".#..#.......",
            ".#..#######.", "....#.......", "....#.......", "....#.......", "....#.......");
        // Ground's top is y 0 over z 0 to 5.5; the Platform's top is y 1 over z 5.5 to 10, both
        // spanning x 0 to 12.
        GameObject ground = Ground("Ground", new Vector3(6, -0.5f, 2.75f), new Vector3(12, 1, 5.5f));
        Ground("Platform", new Vector3(6, 0.5f, 7.75f), new Vector3(12, 1, 4.5f));
        MoveControl walker = Mover<MoveControl>("Walker", new Vector3(2.5f, 3, 1.5f));
        MoveControl runner = Mover<MoveControl>("Runner", new Vector3(6.5f, 0, 1.5f));
        TestWorld.Frames(1);
        // The walker starts at y 3, and one frame puts it on the ground top.
        Assert.Equal(0f, walker.transform.position.y);

        // Diagonally into the wall at x 4: 0.1532 a frame on each axis, then along z only.
        for (int i = 0; i < 15; i++)
        {
            walker.MoveByDir(new Vector3(1, 0, 1));
            // Both the direction and _IsCanMove are renewed every frame for the move to continue.
            walker._IsCanMove = true;
            TestWorld.Frames(1);
        }
        // x stops after seven steps, near 3.57, while z keeps going for all fifteen to about 3.80.
        Near(new Vector3(2.5f + 7 * 0.15321f, 0, 1.5f + 15 * 0.15321f), walker.transform.position);
        Assert.False(walker.isMove());
        Vector3 before = walker.transform.position;
        walker.MoveByDir(Vector3.right);
        walker._IsCanMove = true;
        TestWorld.Frames(1);
        // Pushed straight at the wall it does not move at all.
        Assert.Equal(before, walker.transform.position);

        // The jump tile: 2.5 units to the first ground tile at 3 a second, an arc peaking 2.6 up, landing on the platform.
        MoveControl jumper = Mover<MoveControl>("Jumper", new Vector3(1.5f, 0, 3.5f));
        float top = 0;
        for (int i = 0; i < 30; i++)
        {
            TestWorld.Frames(1);
            top = Math.Max(top, jumper.transform.position.y);
        }
        Assert.InRange(top, 2.55f, 2.65f);
        // It lands on the Platform top at y 1, z near 3.5 + 2.5 = 6.
        Assert.Equal(1f, jumper.transform.position.y);
        Assert.InRange(jumper.transform.position.z, 5.95f, 6.15f);

        // Round the wall of row 5 by the path; the callback once at the end, on the platform.
        runner.FindPathAndMove(new Vector3(10.5f, 0, 8.5f), found);
        Assert.True(runner.IsAutoRun());
        Assert.True(TestWorld.Run(() => !runner.isMove(), 300));
        // Within 0.35 of (10, 1, 8) and exactly at the Platform height.
        Near(new Vector3(10, 1, 8), runner.transform.position, 0.35f);
        Assert.Equal(1f, runner.transform.position.y);
        TestWorld.Frames(5);
        // The callback is recorded once, after the move ends.
        Assert.Equal("found", LuaRecorder.Rec(lua));

        // A callback that starts another find-path move: it goes on to its end and its own callback.
        runner.FindPathAndMove(new Vector3(10.5f, 0, 6.5f), Then(lua, () => runner.FindPathAndMove(new Vector3(10.5f, 0, 8.5f), found)));
        Assert.True(TestWorld.Run(() => !runner.isMove(), 300));
        Assert.Equal("first;found", LuaRecorder.Rec(lua));

        // A find-path move stopped without its callback: the next move neither calls it nor skips its turn.
        runner.FindPathAndMove(new Vector3(5.5f, 0, 8.5f), found);
        TestWorld.Frames(2);
        // Stop(false) halts the move without calling its callback.
        runner.Stop(false);
        runner.MoveByTarget(new Vector3(7.5f, 0, 8.5f), Quaternion.Euler(0, 180, 0));
        Assert.True(TestWorld.Run(() => !runner.isMove(), 300));
        Assert.True((runner.transform.position - new Vector3(7.5f, 1, 8.5f)).magnitude < 0.35f);
        // The rotation given to MoveByTarget is applied on arrival.
        Near(new Vector3(0, 180, 0), runner.transform.eulerAngles);
        Assert.Equal("", LuaRecorder.Rec(lua));
        runner.FindPathAndMove(new Vector3(9.5f, 0, 8.5f), found);
        // Stop() with no argument calls the pending callback at once.
        runner.Stop();
        Assert.Equal("found", LuaRecorder.Rec(lua));
        // The Vector2 points are (x, z); the MoveByPath test shows the last point becoming the
        // world x and z.
        runner.MoveByPath(new List<Vector2> { new Vector2(3, 8) });
        TestWorld.Frames(2);
        Assert.True(runner.IsAutoRun());
        runner.Stop();
        before = runner.transform.position;
        TestWorld.Frames(3);
        // Stop clears both the moving and the auto-run state, and the runner stays put.
        Assert.False(runner.isMove() || runner.IsAutoRun());
        Assert.Equal(before, runner.transform.position);

        // Dropped from 50 up onto the Platform, the ground position takes its top, 1.
        Assert.Equal(new Vector3(3, 1, 8), MoveControl.GetGroundPos(new Vector3(3, 50, 8)));
        // (3, 0, 2) is over the Ground box.
        Assert.Same(ground, MoveControl.IsTagObject(new Vector3(3, 0, 2), "WalkAble"));
        Assert.Null(MoveControl.IsTagObject(new Vector3(3, 0, 2), "Water"));
        walker.transform.position = new Vector3(2, 2, 2);
        walker.CloseToGround();
        Assert.Equal(new Vector3(2, 0, 2), walker.transform.position);
        // With no ground ever found beneath, it keeps its height, also on arriving.
        MoveControl lost = Mover<MoveControl>("Lost", new Vector3(20, 2, 20));
        lost.CloseToGround();
        // No frame is stepped, so this short move finishes within the call, still at height 2.
        lost.MoveByTarget(new Vector3(20.2f, 0, 20.2f), Quaternion.identity);
        Assert.Equal(new Vector3(20.2f, 2, 20.2f), lost.transform.position);
    }

    [Fact]
    public void F8_MoveByPath_ends_on_its_last_point_turned_by_the_unset_rotation_to_identity()
    {
        TestWorld.Reset();
        Map("....", "....", "....");
        Ground("Ground", new Vector3(2, -0.5f, 1.5f), new Vector3(4, 1, 3));
        MoveControl walker = Mover<MoveControl>("Walker", new Vector3(0.5f, 0, 0.5f));
        // No rotation is given; the walk ends on the last point with identity rotation.
        walker.MoveByPath(new List<Vector2> { new Vector2(1, 0.5f), new Vector2(1.5f, 1) });
        Assert.True(TestWorld.Run(() => !walker.isMove(), 100));
        Assert.Equal((new Vector3(1.5f, 0, 1), Quaternion.identity), (walker.transform.position, walker.transform.rotation));
    }

    /// <summary>
    /// Polls up to 10 seconds, sleeping 2 ms and stepping one frame per pass; false on timeout lets
    /// the caller's Assert.True fail.
    /// </summary>
    static bool Wait(Func<bool> done)
    {
        Stopwatch time = Stopwatch.StartNew();
        while (!done())
        {
            if (time.ElapsedMilliseconds > 10000) return false;
            Thread.Sleep(2);
            TestWorld.Frames(1);
        }
        return true;
    }

    /// <summary>
    /// Collects the move notifications the server received, in arrival order, parsing the JSON that
    /// follows the "notify &lt;sendMove&gt; " prefix.
    /// </summary>
    static List<JsonObject> Moves(GameServer.Server server)
    {
        List<JsonObject> moves = new List<JsonObject>();
        string head = "notify " + GameConsts.sendMove + " ";
        // The list is read under a lock on itself, so every writer must take the same lock.
        lock (server.Received)
            foreach (string line in server.Received)
                if (line.StartsWith(head)) moves.Add((JsonObject)SimpleJson.SimpleJson.DeserializeObject(line.Substring(head.Length)));
        return moves;
    }

    /// <summary>
    /// The player at (5, 0, 5) on an open map of 10 by 10 tiles (no ground), reporting its moves to the stand-in game server.
    /// </summary>
    static MeMoveControl Me(LuaManager lua, GameServer.Server server)
    {
        // LoginCtrl records 'connected' when the connection is made; the Network functions do
        // nothing; GetIsSprint returns false, which the first report carries as isSprint.
        lua.DoString("LoginCtrl = { OnConnectServer = function() R('connected') end } " +
            "Network = { InitConnect = function() end, StartConnectServer = function() end, ConnectStateChanged = function() end } " +
            "MeView = { GetIsSprint = function() return false end }");
        server.Start();
        // The Wait that follows needs 'connected' recorded within 10 seconds.
        LuaHelper.GetNetManager().InitSocket("127.0.0.1", server.GatePort, "7");
        Assert.True(Wait(() => LuaRecorder.Rec(lua) == "connected"));
        Map("..........", "..........", "..........", "..........", "..........",
            "..........", "..........", "..........", "..........", "..........");
        // Clearing first leaves "run" as the only clip state.
        ActionMgr.Clear();
        ActionMgr.AddClipState("run", ActionState.RUN);
        GameObject go = new GameObject("Me");
        go.transform.position = new Vector3(5, 0, 5);
        // The clip name matches the state registered above.
        go.AddComponent<Animation>().clip = new AnimationClip { name = "run" };
        ActionMgr act = go.AddComponent<ActionMgr>();
        MeMoveControl me = go.AddComponent<MeMoveControl>();
        me.target = go.transform;
        me.actMgr = act;
        return me;
    }

    [Fact]
    public void F9_MeMoveControl_moves_by_the_joystick_turned_by_the_camera_and_reports_to_the_server()
    {
        LuaManager lua = LuaRecorder.Boot();
        using (GameServer.Server server = new GameServer.Server(0, null))
        {
            MeMoveControl me = Me(lua, server);
            GameObject go = me.gameObject;
            Ground("Ground", new Vector3(5, -0.5f, 5), new Vector3(10, 1, 10));
            // Yawed 90 degrees, the camera turns the joystick's +z into world +x.
            CameraMgr.Instance.transform.rotation = Quaternion.Euler(0, 90, 0);
            try
            {
                // The finally clears IsPressed even if a frame throws, so other tests do not see
                // it pressed.
                NGUIJoystick.IsPressed = true;
                MeMoveControl.direction = new Vector3(0, 0, 1);
                MeMoveControl.isCanMove = true;
                TestWorld.Frames(10);
            }
            finally
            {
                NGUIJoystick.IsPressed = false;
            }
            TestWorld.Frames(2);
            // Ten frames of 6.5 / 30 each along +x with z unchanged; after the release isCanMove
            // is cleared.
            Near(new Vector3(5 + 10 * 6.5f / 30, 0, 5), go.transform.position);
            Assert.False(MeMoveControl.isCanMove);
            Vector3 stop = go.transform.position;
            me.MoveByPath(new List<Vector3> { new Vector3(8, 0, 8) });
            // Three notifications: a report during the push, the stop and the path.
            Assert.True(Wait(() => Moves(server).Count == 3));
            List<JsonObject> moves = Moves(server);

            // Every 0.25 s while pushed, 0.32 ahead along the facing; the stop at once, where it stopped; then the path.
            Assert.Equal((1, false, 1), (Convert.ToInt32(moves[0]["moveType"]), moves[0]["isSprint"], Convert.ToInt32(moves[0]["smState"])));
            Vector3 src = com.game.JsonHelp.ToVector3((JsonObject)moves[0]["srcPos"]);
            // The report is sent during the push, so x lies between the position after nine frames
            // and 0.33 beyond it, allowing the 0.32 lead.
            Assert.InRange(src.x, 5 + 9 * 6.5f / 30, 5 + 9 * 6.5f / 30 + 0.33f);
            Assert.InRange(src.z, 4.9f, 5.1f);
            Assert.Equal(1, Convert.ToInt32(moves[1]["moveType"]));
            Near(stop, com.game.JsonHelp.ToVector3((JsonObject)moves[1]["srcPos"]));
            Assert.Equal(2, Convert.ToInt32(moves[2]["moveType"]));
            // The path notification, moveType 2, carries the path's points, the first being (8, 0,
            // 8).
            Assert.Equal(new Vector3(8, 0, 8), com.game.JsonHelp.ToVecter3List((JsonArray)moves[2]["path"])[0]);
            LuaHelper.GetNetManager().Disconnect();
        }
    }
}
