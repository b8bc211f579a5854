/*
 * Moves this object in physics steps, either chasing a target transform or travelling in a
 * direction until it is a set distance from the start. A Lua function is called once when the move
 * finishes. Both starters first teleport the object to from. Starting a new move replaces a
 * pending callback without calling it.
 */
using UnityEngine;
using LuaInterface;

public class SpaceMoveControl : MonoBehaviour
{
    private Vector3 from;
    private float maxDistance = 0;
    public Transform target;
    private float speed;
    private Vector3 direction;
    private MoveType moveType;
    private bool move = false;
    LuaFunction onFinishedCallBack;

    void Start()
    {

    }

    public void MoveTo(Vector3 from, GameObject target, float speed, LuaFunction onFinishedCallBack)
    {
        this.target = target.transform;
        this.speed = speed;
        this.transform.position = this.from = from;        
        moveType = MoveType.target;
        this.onFinishedCallBack = onFinishedCallBack;
        move = true;
    }

    public void MoveToward(Vector3 from, Vector3 direction, float speed, float maxDistance, LuaFunction onFinishedCallBack)
    {
        this.transform.position = this.from = from;
        this.speed = speed;
        this.direction = direction;
        this.maxDistance = maxDistance;
        moveType = MoveType.toward;
        this.onFinishedCallBack = onFinishedCallBack;
        move = true;
    }



    public void FixedUpdate()
    {
        if (!move)
        {
            return;
        }
        if (moveType == MoveType.target)
        {
            // A destroyed target also finishes the move; otherwise the move finishes within 0.05
            // units of the target.
            if (target == null || Vector3.Distance(this.transform.position, target.position) < 0.05)
            {
                FinishMove();
            }
            else
            {
                this.transform.position = Vector3.MoveTowards(this.transform.position, target.position, speed * Time.fixedDeltaTime);
            }

        }
        else
        {
            // Distance is measured from the start point and checked before stepping, so the last
            // step can pass maxDistance; a maxDistance of 0 finishes on the first step.
            if (Vector3.Distance(from, this.transform.position) >= maxDistance)
            {
                FinishMove();
            }
            else
            {
                // direction is not normalized, so the actual speed is speed × its length; speed 10
                // at a 0.02 s step moves 0.2 units per step for a unit direction.
                this.transform.Translate(direction * speed * Time.fixedDeltaTime, Space.World);
            }
        }
    }

    private void FinishMove()
    {
        move = false;
        if (onFinishedCallBack != null)
        {
            // Cleared before the call, so one finish fires one callback and a move the callback
            // starts keeps its own.
            LuaFunction callBack = onFinishedCallBack;
            onFinishedCallBack = null;
            callBack.Call();
        }
    }

    enum MoveType
    {
        toward,
        target
    }
}
