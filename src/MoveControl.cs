/*
 * Moves a character each frame, either in a given direction or along waypoints. It keeps the
 * character on ground found by raycasts, trims steps the path grid blocks, and flies a scripted
 * arc from jump cells. Update calls Move, which continues a jump or checks for one, steers toward
 * the current waypoint, then turns _Direction into one frame of velocity, checks it, snaps its
 * height and applies it. _Direction, _Velocity and _IsCanMove are cleared after each applied step,
 * so free movement needs new input every frame. Subclasses hook in through Move, SendMovePath,
 * SendMoveDir and CallLua.
 */
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;
using com.game.scene;

public class MoveControl : MonoBehaviour
{
    public bool waterMode;
    public bool flyMode;
    public bool isMe = false;
    public LuaTable avatarView;
    public float speed = 6.5f;
    public Transform target;
    public ActionMgr actMgr;
    public int state = 0;
    private float jumpXSpeed = 3.0f;
    private float jumpYSpeed;
    private float jumpY;
    private float g = 30f;
    private float jumpTime;
    private float jumpTotalTime;
    private bool isJump = false;
    private int jumpType;
    private Vector3 startJumpPos;
    public Animation anim;
    private Vector3 offset = Vector3.one;
    /// <summary>
    /// int.MaxValue marks that no ground was found; checkGround keeps returning the last height
    /// found, so this stays at the sentinel only until the first hit.
    /// </summary>
    public float groundY = int.MaxValue;
    private float offsetX;
    private float offsetZ;
    public bool enableMove = true;

    private LuaFunction findPathCallback;
    private bool isFindPathToMove;
    public LuaFunction moveCallback;
    public bool _IsCanMove; //是否可以移动
    public bool _IsHasTarget;

    public Vector3 _Direction = Vector3.zero;
    public Vector3 _TargetPos = Vector3.zero;
    public Vector3 _Velocity = Vector3.zero;
    /// <summary>
    /// Waypoints still to reach; index 0 is the current target and is removed on arrival.
    /// </summary>
    protected List<Vector3> path = new List<Vector3>();
    /// <summary>
    /// Compared with a squared distance, so arrival happens within about 0.316 units horizontally.
    /// </summary>
    private float TargetMinDis = 0.1f;
    /// <summary>
    /// Facing applied when a MoveByTarget path ends; find-path moves do not apply it.
    /// </summary>
    private Quaternion rotation;

    void Start()
    {
        anim = GetComponentInChildren<Animation>(true);
        // The 10-unit probe reaches ground up to 10 units above or below the start position.
        groundY = checkGround(10f);
        Vector3 pos = target.position;
        if (groundY != int.MaxValue)
        {
            pos.y = groundY;
            target.transform.position = pos;
        }
    }

    public void Stop(bool callEndBack = true)
    {
        _TargetPos = Vector3.zero;
        _Direction = Vector3.zero;
        _Velocity = Vector3.zero;
        _IsCanMove = false;
        _IsHasTarget = false;

        path.Clear();
        // Passes force, so a subclass that sends directions can report the stop at once.
        SendMoveDir(true);
        // A find-path move ends here too: its callback is dropped, and called once if callEndBack.
        isFindPathToMove = false;
        LuaFunction callback = findPathCallback;
        findPathCallback = null;
        if (callEndBack && callback != null) callback.Call();
    }

    public bool isMove()
    {
        // True while following a path or on a frame with free-move input pending.
        return path.Count > 0 || _IsCanMove;
    }

    void Update()
    {
        if (enableMove)
        {
            Move();
        }
    }

    void FixedUpdate()
    {
    }
    protected virtual void Move()
    {
        // While a jump runs, it alone moves the character; no steering, collision check or network
        // report happens.
        if (isJump)
        {
            CalculatePath();
        }
        else
        {
            // Runs on every non-jump frame and resets the jump timing; a jump it starts is first
            // moved on the next frame.
            CheckCeilValue();
            MoveToTarget();

            if (_IsCanMove)
            {
                _Direction.Normalize();
                // At speed 6.5 and a 0.02 s frame, the step is 0.13 units.
                _Velocity = _Direction * speed * Time.deltaTime;

                RotateDir(_Direction);
                // Only free movement, with no path, is checked against the grid; path steps are
                // applied as they are.
                if (path.Count == 0)
                {
                    // Probe offsets toward the leading edge on each axis: moving +x gives 0.24, −x
                    // gives −0.28, either z direction gives ±0.28, and an axis with no motion
                    // gives 0.
                    offsetX = _Direction.x == 0 ? 0 : (_Direction.x > 0 ? 0.24f : -0.28f);
                    offsetZ = _Direction.z == 0 ? 0 : (_Direction.z > 0 ? 0.28f : -0.28f);
                    offset = Vector3.zero;
                    //最后一段路径判断碰撞处理
                    if (isMe && waterMode && com.engine.FindPathProxy.Instance.InWaterArea(target.position)
                        && com.engine.FindPathProxy.Instance.isCanMoveByWorld(com.engine.Tools.To2D(target.position + offset + _Velocity))
                        && com.game.scene.SceneParser.Instance._curType != SceneType.GrabMatScene)
                    {
                        // Here the player is in water mode inside a water area, and the next
                        // position passes the grid check made without the water and fly flags.
                        // Lua's CancelWaterMount is then called with that tile, and this step's
                        // velocity is not trimmed.
                        LuaFunction func = avatarView.GetLuaFunction("CancelWaterMount");
                        func.Call(avatarView, 0, com.engine.FindPathProxy.Instance.World2Tile(com.engine.Tools.To2D(target.position + offset + _Velocity)));
                    }
                    else
                    {
                        // Otherwise the velocity may be cut to one axis or to zero.
                        CheckTileCanMove(target.position, ref _Velocity);
                    }
                }


                //获取二维距离坐标，并映射到三维空间中
                Vector3 destPoint = target.position + _Velocity;
                // Snaps to ground within 3 units above or below; with none found, the last ground
                // height is used.
                groundY = checkGround(3f);
                if (groundY != int.MaxValue)
                {
                    destPoint.y = groundY;
                }
                // Reported before the position changes, so a subclass reads the pre-step position.
                SendMoveDir();
                target.position = destPoint;
                CallLua();
                // Cleared, so the character stops unless new input or MoveToTarget sets these
                // again next frame.
                _Direction = Vector3.zero;
                _Velocity = Vector3.zero;
                _IsCanMove = false;
            }
        }
    }

    bool EntityCanMove(Vector3 oldPos, Vector3 velocity)
    {

        // Samples the step every TileUnit along its length and then at its end. A 0.13 step with a
        // 0.05 unit checks 0.05, 0.10 and 0.13; a step no longer than one unit checks only its
        // end.
        Vector2 pos = com.engine.Tools.To2D(oldPos + velocity);
        float deltaLength = velocity.magnitude;  // Vector3 是结构体  如果传过来的velocity 类型是 Vector才是引用
        float unit = com.engine.FindPathProxy.Instance.dataVO.TileUnit;  //每像素距离
        Vector3 unitDelta = velocity.normalized;
        if (deltaLength <= unit)
        {
            return PointCanMove(pos);
        }

        int checkTimes = (int)(deltaLength / unit);
        for (int i = 0; i < checkTimes; i++)
        {
            if (!PointCanMove(com.engine.Tools.To2D(oldPos + unitDelta * unit * (i + 1))))
            {
                return false;
            }
        }
        return PointCanMove(pos);
    }

    bool PointCanMove(Vector2 position)
    {
        // Moving along one axis, two probes sit on the leading edge's corners: +x alone gives
        // (0.24, 0.24) and (0.24, −0.24). If both offsets are zero, both probes land on the point
        // itself.
        if (offsetX == 0 || offsetZ == 0)
        {
            return com.engine.FindPathProxy.Instance.isCanMoveByWorld(position + new Vector2(offsetX + offsetZ, offsetX + offsetZ), waterMode, flyMode)
            && com.engine.FindPathProxy.Instance.isCanMoveByWorld(position + new Vector2(offsetX - offsetZ, offsetZ - offsetX), waterMode, flyMode);
        }

        // Moving diagonally, three probes are used, two across the body and one at the leading
        // corner: +x,+z gives (0.28, −0.24), (−0.28, 0.24) and (0.24, 0.28).
        return com.engine.FindPathProxy.Instance.isCanMoveByWorld(position + new Vector2(offsetZ, -offsetX), waterMode, flyMode)
            && com.engine.FindPathProxy.Instance.isCanMoveByWorld(position + new Vector2(-offsetZ, offsetX), waterMode, flyMode)
            && com.engine.FindPathProxy.Instance.isCanMoveByWorld(position + new Vector2(offsetX, offsetZ), waterMode, flyMode);
    }   

    bool CheckTileCanMove(Vector3 position, ref Vector3 v)
    {
        if (EntityCanMove(position, v)) { return true; }
        // A step along one axis has no fallback and is zeroed when blocked.
        if (v.x == 0 || v.z == 0) { }
        else
        {
            Vector3 newV = new Vector3(v.x, v.y, v.z);
            newV.x = 0;
            // A blocked diagonal slides: the z part alone is tried first, then the x part alone.
            if (EntityCanMove(position, newV)) { v = newV; return true; }
            newV.x = v.x; newV.z = 0;
            if (EntityCanMove(position, newV)) { v = newV; return true; }
        }
        // The caller's velocity is zeroed, so a blocked step leaves the character in place.
        v = Vector3.zero;
        return false;
    }




    public bool IsAutoRun() { return path.Count > 0; }


    public void FindPathAndMove(Vector3 worldPos, LuaFunction findPathCallback)
    {
        isFindPathToMove = true;
        this.findPathCallback = findPathCallback;
        List<Vector3> tmp = com.engine.FindPathProxy.Instance.FindPathByWorldPos(transform.position, worldPos);
        if (tmp != null)
        {
            for (int i = 0; i < tmp.Count; i++)
            {
                // Every waypoint gets the ground height found under the character at call time,
                // not under the waypoint.
                tmp[i] = new Vector3(tmp[i].x, checkGround(3f), tmp[i].z);
            }

        }
        // A null result goes on as an empty path, so the callback fires at once when no route is
        // found.
        MoveByPath(tmp);
    }

    public virtual void MoveByPath(List<Vector2> path)
    {
        MoveByPath(path2d23d(path));
    }

    public virtual void MoveByPath(List<Vector3> path)
    {
        // The list is kept by reference, and waypoints are removed from it as they are reached, so
        // the caller's list shrinks too.
        this.path = path ?? new List<Vector3>();
        // Sent before NextTarget consumes any waypoint, so the report carries the whole path.
        SendMovePath();
        NextTarget();
    }


    public void MoveByTarget(Vector3 targetPos, Quaternion rotation)
    {
        this.rotation = rotation;
        MoveByPath(new List<Vector3>() { targetPos });
    }

    public void MoveByDir(Vector3 dir)
    {
        // Only stores the direction; Move uses it on a frame where _IsCanMove is also set.
        _Direction = dir;
    }


    private void NextTarget()
    {
        if (path.Count > 0)
        {
            _TargetPos = path[0];
            _IsHasTarget = true;
        }
        else
        {
            _TargetPos = Vector3.zero;
            _Direction = Vector3.zero;
            _IsHasTarget = false;
            _IsCanMove = false;
            // The find-path callback runs only once, when the path runs out, and last, so a move it
            // starts is kept.
            if (findPathCallback != null)
            {
                LuaFunction callback = findPathCallback;
                findPathCallback = null;
                callback.Call();
            }
        }
        // With a new target, this sets the direction toward it at once. MoveToTarget and
        // NextTarget call each other, so waypoints already within reach are all consumed in the
        // same call.
        MoveToTarget();
    }

    private void MoveToTarget()
    {
        if (_IsHasTarget)
        {
            Vector3 distance = _TargetPos - target.position;
            distance.y = 0;
            if (distance.sqrMagnitude > TargetMinDis)
            {
                _Direction = distance;
                _IsCanMove = true;
                return;
            }
            else
            {
                if (path.Count > 0)
                {
                    path.RemoveAt(0);
                }

                if (path.Count == 0)
                {
                    if (!isFindPathToMove)
                    {
                        target.transform.rotation = rotation;
                    }
                    // Snaps onto the last waypoint only when it still lies ahead of the
                    // character's facing (positive local z).
                    float localZ = target.transform.InverseTransformPoint(_TargetPos).z;
                    if (localZ > 0)
                    {
                        _TargetPos.y = checkGround(3f);
                        // If no ground has ever been found, the character's current height is
                        // used.
                        if (_TargetPos.y == int.MaxValue) _TargetPos.y = target.position.y;
                        target.transform.position = _TargetPos;
                    }
                    isFindPathToMove = false;  //firstOnly
                }

                NextTarget();
                return;
            }
        }
    }

    private void RotateDir(Vector3 dir)
    {
        // Eases toward the direction: at a 0.02 s frame, each call covers 26% of the remaining
        // turn.
        target.transform.rotation = Quaternion.Lerp(target.transform.rotation, Quaternion.LookRotation(dir), Time.deltaTime * 13.0f);
       
    }

    protected virtual void SendMovePath() { }

    public virtual void SendMoveDir(bool force = false, int state = -1) { }

    protected virtual void CallLua()
    {
        if (moveCallback != null)
        {
            moveCallback.Call();
        }
    }

    protected List<Vector2> path3d22d(List<Vector3> temp)
    {
        List<Vector2> path2D = new List<Vector2>();
        foreach (Vector3 i in temp)
        {
            path2D.Add(com.engine.Tools.To2D(i));
        }
        return path2D;
    }

    protected List<Vector3> path2d23d(List<Vector2> temp)
    {
        List<Vector3> path3d = new List<Vector3>();
        foreach (Vector2 i in temp)
        {
            path3d.Add(com.engine.Tools.To3D(i));
        }
        return path3d;
    }

    private float checkGround(float distance = 3f)
    {
        Vector3 start = target.transform.position + Vector3.up * distance;
        Ray ray = new Ray(start, Vector3.down);
        // The ray starts distance above the character and is 2 × distance long, so it covers
        // ground from distance above to distance below. The first WalkAble hit in the array wins,
        // and in water mode the height is lowered by 0.6.
        RaycastHit[] hits = Physics.RaycastAll(ray, 2 * distance);
        foreach (RaycastHit hit in hits)
        {
            if (hit.transform.tag == "WalkAble" && !waterMode)
            {
                return hit.point.y;
            }
            else if (hit.transform.tag == "WalkAble" && waterMode)
            {
                return hit.point.y - 0.6f;
            }
        }
        // With no WalkAble hit, the previous ground height is kept, which may still be the
        // int.MaxValue sentinel.
        return groundY;
    }

    /// <summary>
    /// 获取物体下方地面高度
    /// </summary>
    public static Vector3 GetGroundPos(Vector3 pos)
    {
        // The ray runs from y = 100 down 200 units, so ground between 100 and −100 is found; pos
        // comes back unchanged when none is.
        Ray ray = new Ray(new Vector3(pos.x, 100f, pos.z), Vector3.down);
        RaycastHit[] hits = Physics.RaycastAll(ray, 200);
        foreach (RaycastHit hit in hits)
        {
            if (hit.transform.tag == "WalkAble")
            {
                pos.y = hit.point.y;
                break;
            }
        }

        return pos;
    }

    /// <summary>
    /// 判断点下面是否有指定tag的物体
    /// 1  射线检测物体碰撞面，并且返回物体碰撞面
    /// 2   判断物体碰撞面 的 tag 标签 （返回物体碰撞面的游戏物体）
    /// 如果没有找到 就返回null
    /// </summary>
    /// <param name="pos"></param>
    /// <param name="tagName"></param>
    /// <returns></returns>
    public static GameObject IsTagObject(Vector3 pos, string tagName)
    {
        Ray ray = new Ray(new Vector3(pos.x, 100f, pos.z), Vector3.down);
        RaycastHit[] hits = Physics.RaycastAll(ray, 200);
        foreach (RaycastHit hit in hits)
        {
            if (hit.transform.tag == tagName)
            {
                return hit.transform.gameObject;
            }
        }

        return null;
    }


    public void CloseToGround()
    {
        groundY = checkGround(3f);
        Vector3 p = target.position;
        // Skipped when no ground has ever been found, leaving the height as it is.
        if (groundY != int.MaxValue) p.y = groundY;
        target.position = p;
    }

    void CheckCeilValue()
    {
        // Jump flags are tried in the order top, bottom, left, right; only the first one set
        // starts a jump.
        int v = com.engine.FindPathProxy.Instance.GetCeilValue(target.position);
        jumpTime = 0;
        startJumpPos = target.position;
        if ((v & GridNodeVo.JumpTop) != 0)
        {
            Vector3 endPos = com.engine.FindPathProxy.Instance.FindTopWalkablePos(target.position);
            isJump = true;
            jumpType = GridNodeVo.JumpTop;
            // Jump time is the horizontal gap covered at 3 units/s, and the launch speed makes the
            // arc land at endY under gravity 30. A 3-unit gap gives T = 1 s, and a landing 2 units
            // higher gives a launch speed of 15 + 2 = 17.
            jumpTotalTime = Mathf.Abs(startJumpPos.z - endPos.z) / jumpXSpeed;
            jumpYSpeed = jumpTotalTime * 0.5f * g - (startJumpPos.y - endPos.y) / jumpTotalTime;
        }
        else if ((v & GridNodeVo.JumpBottom) != 0)
        {
            Vector3 endPos = com.engine.FindPathProxy.Instance.FindBottomWalkablePos(target.position);
            isJump = true;
            jumpType = GridNodeVo.JumpBottom;
            jumpTotalTime = Mathf.Abs(startJumpPos.z - endPos.z) / jumpXSpeed;
            jumpYSpeed = jumpTotalTime * 0.5f * g - (startJumpPos.y - endPos.y) / jumpTotalTime;
        }
        else if ((v & GridNodeVo.JumpLeft) != 0)
        {
            Vector3 endPos = com.engine.FindPathProxy.Instance.FindLeftWalkablePos(target.position);
            isJump = true;
            jumpType = GridNodeVo.JumpLeft;
            // Left and right jumps measure the gap along x; top and bottom jumps measure it along
            // z.
            jumpTotalTime = Mathf.Abs(startJumpPos.x - endPos.x) / jumpXSpeed;
            jumpYSpeed = jumpTotalTime * 0.5f * g - (startJumpPos.y - endPos.y) / jumpTotalTime;
        }
        else if ((v & GridNodeVo.JumpRight) != 0)
        {
            Vector3 endPos = com.engine.FindPathProxy.Instance.FindRightWalkablePos(target.position);
            isJump = true;
            jumpType = GridNodeVo.JumpRight;
            jumpTotalTime = Mathf.Abs(startJumpPos.x - endPos.x) / jumpXSpeed;
            jumpYSpeed = jumpTotalTime * 0.5f * g - (startJumpPos.y - endPos.y) / jumpTotalTime;
        }
        else
        {
            isJump = false;
            jumpYSpeed = 0;
        }
    }


    void CalculatePath()
    {
        // A jump is flown only while its launch speed is positive and time remains; otherwise it
        // ends at once, so a non-positive launch speed cancels the jump.
        if (isJump && jumpYSpeed > 0 && jumpTime < jumpTotalTime)
        {
            jumpTime += Time.deltaTime;
            if (jumpTime >= jumpTotalTime)
            {
                // On the last frame the height snaps to the ground, if any is found, instead of
                // following the arc.
                jumpY = checkGround(3f);
                if (jumpY == int.MaxValue) jumpY = target.position.y;
            }
            else
            {
                jumpY = startJumpPos.y + jumpYSpeed * jumpTime - g * jumpTime * jumpTime / 2;
            }
            if (jumpType == GridNodeVo.JumpTop)
            {
                // Horizontal motion is 3 units/s along the jump axis, independent of the arc.
                target.position = new Vector3(
                target.position.x,
                jumpY,
                target.position.z + jumpXSpeed * Time.deltaTime);
            }
            else if (jumpType == GridNodeVo.JumpBottom)
            {
                target.position = new Vector3(
                target.position.x,
                jumpY,
                target.position.z - jumpXSpeed * Time.deltaTime);
            }
            else if (jumpType == GridNodeVo.JumpLeft)
            {
                target.position = new Vector3(
                target.position.x - jumpXSpeed * Time.deltaTime,
                jumpY,
                target.position.z);
            }
            else if (jumpType == GridNodeVo.JumpRight)
            {
                target.position = new Vector3(
                target.position.x + jumpXSpeed * Time.deltaTime,
                jumpY,
                target.position.z);
            }
        }
        else
        {
            isJump = false;
        }
    }
}
