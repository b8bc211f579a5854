/*
 * Turns the object into a trigger so that contacts are reported. On Start, the object's
 * BoxCollider becomes a trigger and a Rigidbody is added with gravity off and position frozen.
 * Each OnTriggerEnter sends Lua's EventHandle.Call an EventArgs with key ON_SHOOT_ENEMY_REACH, the
 * other collider's name and this object.
 */
using UnityEngine;
using LuaFramework;

public class ColliderListener : MonoBehaviour {
    //事件
    public const string EvtKey = "ON_SHOOT_ENEMY_REACH";

	void Start () {
        Rigidbody rb = gameObject.AddComponent<Rigidbody>();

        // No null check follows, so the object must already have a BoxCollider.
        BoxCollider boxCollider = GetComponent<BoxCollider>();
        boxCollider.isTrigger = true;

        rb.useGravity = false;
        rb.constraints = RigidbodyConstraints.FreezePosition;
    }
	

    public void OnTriggerEnter(Collider other)
    {
        Util.CallMethod("EventHandle", "Call", new EventArgs(EvtKey, other.name, gameObject,null));
    }
}
