/*
 * Reports trigger entries to the Lua TransferView, passing the entering object's name as the
 * argument and the object itself as the collider object.
 */
using UnityEngine;
using LuaFramework;
using LuaInterface;
using Util = LuaFramework.Util;

public class Transfer : MonoBehaviour
{


	// Use this for initialization
	void Start()
	{
	}
    void OnTriggerEnter(Collider collider)
    {
        EventArgs args = new EventArgs(null, collider.gameObject.name, gameObject, null);
        args.SetColliderObj(collider.gameObject);
        Util.CallMethod("TransferView", "OnTriggerEnter", args);
    }
}
