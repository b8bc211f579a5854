/*
 * Forwards trigger enter and exit events to Lua view modules chosen by substrings of this object's
 * name. Each call passes the collider's name, this object and the collider object. checkGround
 * finds the height of WalkAble ground below this object.
 */
using System;
using System.Linq;
using UnityEngine;
using LuaFramework;
public class InterActive : MonoBehaviour
{
	public InterActive() {}
	void Start()
    {

    }

    void OnTriggerEnter(Collider collider)
    {
        //机关互动
        if (gameObject.name.Contains("_AirWall"))
        {
            EventArgs e = new EventArgs(null, collider.gameObject.name, gameObject);
            e.SetColliderObj(collider.gameObject);
            Util.CallMethod("AirWallView", "OnTriggerEnter", e);
        }
        if (gameObject.name.Contains("_HunterGrass"))
        {
            EventArgs e = new EventArgs(null, collider.gameObject.name, gameObject);
            e.SetColliderObj(collider.gameObject);
            Util.CallMethod("HunterGrassView", "OnTriggerEnter", e);
        }
        else
        {
            EventArgs e = new EventArgs(null, collider.gameObject.name, gameObject);
            e.SetColliderObj(collider.gameObject);
            Util.CallMethod("InteractiveView", "OnTriggerEnter", e);
        }
    }

    void OnTriggerExit(Collider collider)
    {
        //机关互动
        if (gameObject.name.Contains("_AirWall"))
        {
            EventArgs e = new EventArgs(null, collider.gameObject.name, gameObject);
            e.SetColliderObj(collider.gameObject);
            Util.CallMethod("InteractiveView", "OnTriggerExit", e);
        }
        else if(gameObject.name.Contains("_HunterGrass"))
        {
            EventArgs e = new EventArgs(null, collider.gameObject.name, gameObject);
            e.SetColliderObj(collider.gameObject);
            Util.CallMethod("HunterGrassView", "OnTriggerExit", e);
        }
        else
        {
            EventArgs e = new EventArgs(null, collider.gameObject.name, gameObject);
            e.SetColliderObj(collider.gameObject);
            Util.CallMethod("InteractiveView", "OnTriggerExit", e);
        }
    }

    public float checkGround(float distance = 3f)
    {
        // The ray starts distance above the object and spans 2×distance; for example, y 5 with
        // distance 3 tests from 8 down to 2.
        Vector3 origin = this.transform.position + Vector3.up * distance;
        Ray ray = new Ray(origin, Vector3.down);
        RaycastHit[] hits = Physics.RaycastAll(ray, distance * 2.0f);
        // RaycastAll results are not sorted, so the first WalkAble hit in array order wins, which
        // is not necessarily the nearest.
        foreach (RaycastHit hit in hits)
        {
            if (hit.transform.tag.Equals("WalkAble"))
                return hit.point.y;
            else if (hit.transform.tag.Equals("WalkAble"))
                return hit.point.y - 0.6f;
        }
        // With no WalkAble hit, the method returns 0.
        return 0;
    }
}
