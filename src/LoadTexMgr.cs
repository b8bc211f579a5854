using UnityEngine;
using System.Collections.Generic;

public class LoadTexMgr : MonoBehaviour {
    public List<LoadTexItem> list;
	/// <summary>
	/// Finds or creates the mapdata root, deletes any loadTexMgr child, and finds or creates the
	/// child given by name. It always hands back an empty list; the textures of existing items are
	/// released.
	/// </summary>
	public static LoadTexMgr GetLoadTexMgrCompoent(string name)
    {
        GameObject go = GameObject.Find("mapdata");
        if (go == null)
        {
            go = new GameObject("mapdata");
        }
        Transform oldMgr = go.transform.Find("loadTexMgr");
        if (oldMgr != null)
        {
            // DestroyImmediate removes the child within this call, so a name of loadTexMgr gets a
            // fresh object.
            GameObject.DestroyImmediate(oldMgr.gameObject);
        }
        Transform mgrTrans = go.transform.Find(name);
        if (mgrTrans == null)
        {
            mgrTrans = new GameObject(name).transform;
            mgrTrans.parent = go.transform;
        }
       LoadTexMgr script=NGUITools.AddMissingComponent<LoadTexMgr>(mgrTrans.gameObject);
       for (int i = 0; script.list != null && i < script.list.Count; i++) script.list[i].ReleaseTex();
       script.list = new List<LoadTexItem>();
       return script;
    }
    public LoadTexItem GetLoadTexItem(string path)
    {
        for (int i = 0; i < list.Count; i++)
        {
            // Returns the first item with this path, or null if none matches.
            if (list[i].path == path)
            {
                return list[i];
            }
        }
        return null;
    }
    /// <summary>
    /// 按照距离排序
    /// </summary>
    public void Sort(Vector3 pos)
    {
        for (int i = 0; i < this.list.Count;i++)
        {
            list[i].minDistance = int.MaxValue;
            for (int j=0;j<this.list[i].list.Count;j++)
            {
                // The square root of sqrMagnitude is the plain distance. It is kept on each
                // LoadTex as well.
                this.list[i].list[j].distance = Mathf.Sqrt((this.list[i].list[j].pos - pos).sqrMagnitude);
                // minDistance is the item's nearest LoadTex from this position.
                if(list[i].minDistance>this.list[i].list[j].distance)
                {
                    list[i].minDistance       = this.list[i].list[j].distance;
                }
            }
        }
        // Nearest first. List.Sort is unstable, so items at equal distance may swap.
        this.list.Sort((LoadTexItem a, LoadTexItem b) => {
            return a.minDistance.CompareTo(b.minDistance);
        });
    }
    void OnDestroy()
    {
        for (int i=0;i<this.list.Count;i++)
        {
            this.list[i].ReleaseTex();
        }
    }
}
