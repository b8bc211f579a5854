// NGUI replacement: atlases with their sprite entries, bitmap fonts and the text alignment enum (data only).
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class UISpriteData
{
    public string name;
}

public class UIAtlas : MonoBehaviour
{
    public List<UISpriteData> spriteList = new List<UISpriteData>();
}

public class UIFont : MonoBehaviour { }

public static class NGUIText
{
    public enum Alignment { Automatic, Left, Center, Right, Justified }
}
