// NGUI replacement: components the scripts only hold or look up by name (input, toggle, button, grid, table, sprite animation) with their delegate types.
using UnityEngine;

public class UIInput : MonoBehaviour
{
    public delegate char OnValidate(string text, int charIndex, char addedChar);

    public string value = "";
}

public class UIToggle : UIWidgetContainer
{
    public delegate bool Validate(bool choice);
}

public class UIButton : UIWidgetContainer { }

public class UIGrid : UIWidgetContainer
{
    public delegate void OnReposition();
}

public class UITable : UIWidgetContainer
{
    public delegate void OnReposition();
}

public class UISpriteAnimation : MonoBehaviour { }
