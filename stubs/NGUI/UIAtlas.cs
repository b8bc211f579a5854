// NGUI replacement: atlases, sprite entries, bitmap fonts and the text alignment enum (data only).
using System;
using UnityEngine;

[Serializable]
public class UISpriteData { }

public class UIAtlas : MonoBehaviour { }

public class UIFont : MonoBehaviour { }

public static class NGUIText
{
    public enum Alignment { Automatic, Left, Center }
}
