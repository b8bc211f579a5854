/*
 * Holds a renderer whose material slots map by index to texture paths. Load puts a texture into
 * the slot whose path matches, then applies isActive.
 */
using UnityEngine;
using System.Collections.Generic;

public class LoadTex : MonoBehaviour {
    public Renderer mr;
    public bool isActive = false;
    public float distance = 0;
    public List<string> path = new List<string>();
    public Vector3 pos = Vector3.zero;
    /// <summary>
    /// The object stays hidden from Awake until Load runs.
    /// </summary>
    void Awake()
    {
        gameObject.SetActive(false);
    }
	public void Load(string url,Texture tex)
    {
        if(string.IsNullOrEmpty(url)||this.path == null || this.path.Count == 0 || this.mr==null)
        {
            return;
        }
        if (mr.sharedMaterials != null)
        {
            for (int i = 0; i < path.Count; i++)
            {
                if (path[i] == url)
                {
                    // Setting the texture on a shared material changes every renderer that uses
                    // it.
                    mr.sharedMaterials[i].mainTexture = tex;
                    break;
                }
            }
            this.gameObject.SetActive(this.isActive);
        }
    }
}
