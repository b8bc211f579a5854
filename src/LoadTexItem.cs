using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class LoadTexItem  {
    public string path;
    public List<LoadTex> list;
    public bool isLoaded;
    /// <summary>
    /// Set by each Sort to the distance of the item's nearest LoadTex from the given position.
    /// </summary>
    public float minDistance = int.MaxValue;
    private Texture2D tex;
    public LoadTexItem()
    {
        path = null;
        list = new List<LoadTex>();
    }
	public void SetTex(Texture2D _tex)
    {
        this.isLoaded = true;
        this.tex = _tex;
        // Every LoadTex that registered this path gets the same texture.
        for (int i = 0; i < this.list.Count; i++)
        {
            list[i].Load(this.path, this.tex);
        }
    }
    public void ReleaseTex()
    {
        if(this.tex!=null)
        {
            // tex is not cleared and isLoaded stays true after the unload.
            Resources.UnloadAsset(this.tex);
        }
    }
}
