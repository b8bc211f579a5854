/*
 * Drives the local player's movement from joystick input held in static fields. The input is
 * turned camera-relative, and any auto path is cancelled while the stick is pushed. Move feeds the
 * base class's per-frame step, and the base calls back into SendMoveDir and SendMovePath. Those
 * build JSON messages and send them through a network manager that is fetched lazily.
 */
using UnityEngine;

public class MeMoveControl : MoveControl
{

    /// <summary>
    /// Static, so these values are shared by every instance and read on each Move.
    /// </summary>
    public static Vector3 direction;
    public static bool isCanMove = false;
    private static bool isPress = false;
    private float angleY;
    LuaFramework.NetworkManager netManager;
    private float curTime;

    void Awake()
    {
        isMe = true;
        Grass.Init(gameObject);
    }

    protected override void Move()
    {
        _Direction = direction;
        _IsCanMove = isCanMove;
        if (!NGUIJoystick.IsPressed)
        {
            direction = Vector3.zero;
            isCanMove = false;
        }
        else if (direction != Vector3.zero)
        {
            isCanMove = true;
        }
        angleY = CameraMgr.Instance.transform.rotation.eulerAngles.y;
        // Rotating by the camera's yaw makes stick input camera-relative: with the camera turned
        // 90°, forward (0,0,1) becomes (1,0,0).
        _Direction = Quaternion.Euler(0, angleY, 0) * _Direction;


        if (isCanMove)
        {
            if (!isPress)
            {
                // curTime marks the start of a push, which also delays the first direction message
                // by 0.25 s unless it is forced.
                curTime = Time.time;
            }
            isPress = true;
            // Pushing the stick drops any auto path and target, so manual control takes over.
            path.Clear();
            _TargetPos = Vector3.zero;
            _IsHasTarget = false;
        }
        else if (isPress)
        {
            if (com.game.scene.SceneParser.Instance._curType != SceneType.PKScene) //修改了有时候松开摇杆会触发autorun的问题
            {
                // On release outside PK scenes the character stops at once, and Stop sends a
                // forced direction report; in PK scenes the copied input still moves it this
                // frame.
                Stop();
            }
            isPress = false;
        }
        base.Move();

    }

    protected override void SendMovePath()
    {
        SimpleJson.JsonObject args = new SimpleJson.JsonObject();
        args["moveType"] = (int)GameConsts.MoveType.Fix;
        args["srcPos"] = com.game.JsonHelp.ToJson(target.position);
        args["path"] = com.game.JsonHelp.ToJosnVector3List(path);
        SendNetMoveData(args);
    }

    public override void SendMoveDir(bool force = false, int state = -1)
    {
        if (path.Count == 0)
        {
            // Free-move messages go out at most once per 0.25 s; passing force, as Stop does,
            // sends at once.
            if (force || Time.time - curTime > 0.25)
            {
                curTime = Time.time;
                Vector3 curDestPos = target.position + _Velocity;
                Vector3 nextDestPos = curDestPos + target.forward * 0.32f;
                com.engine.FindPathProxy.Instance.CurAvatarPos = target.position;

                // If the point 0.32 ahead along the facing is blocked, no message is sent this
                // time.
                if (!com.engine.FindPathProxy.Instance.isCanMoveByWorld(com.engine.Tools.To2D(nextDestPos)))
                {
                    return;
                }

                if (_IsCanMove) //解决摇杆反复推时候 修正位置把当前点改正确 通知到其他玩家人物回弹问题
                {
                    // While moving, the reported position is that look-ahead point rather than the
                    // predicted one.
                    curDestPos = nextDestPos;
                }

                SimpleJson.JsonObject args = new SimpleJson.JsonObject();
                args["moveType"] = (int)GameConsts.MoveType.Free;
                args["srcPos"] = com.game.JsonHelp.ToJson(curDestPos);
                args["dir"] = com.game.JsonHelp.ToJson(target.transform.eulerAngles);
                args["isSprint"] = System.Convert.ToBoolean(LuaFramework.Util.CallMethod("MeView", "GetIsSprint")[0]);

                if (state == -1)
                {
                    args["smState"] = actMgr.CurClip;
                }
                else
                {
                    args["smState"] = state;
                }
                SendNetMoveData(args);
            }
        }
    }

    private void SendNetMoveData(SimpleJson.JsonObject args)
    {
        if (netManager == null)
        {
            netManager = LuaFramework.LuaHelper.GetNetManager();
            // With no network manager yet, the message is dropped, and the lookup repeats on the
            // next send.
            if (netManager == null)
            {
                return;
            }
        }

        netManager.notify(GameConsts.sendMove, args);
    }

    protected override void CallLua()
    {
        base.CallLua();
    }

}
