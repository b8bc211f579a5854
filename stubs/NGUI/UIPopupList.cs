// NGUI replacement: the popup list: items with their data, the selected value, change callbacks, and which list is open (the item rows are not drawn).
using System.Collections.Generic;
using UnityEngine;

public class UIPopupList : UIWidgetContainer
{
    public enum Position { Auto }
    public enum OpenOn { ClickOrTap }

    public delegate void LegacyEvent(string val);

    public static UIPopupList current;
    static UIPopupList mOpen;

    public string arg;
    public string evtKey;
    public string show_evtKey;
    public string show_arg;
    public string close_evtKey;
    public string close_arg;
    public string backItemGo;
    public bool IsChangeLbColor;
    public float disX;
    public float disY;
    public UIAtlas atlas;
    public UIFont bitmapFont;
    public Font trueTypeFont;
    public int fontSize = 16;
    public FontStyle fontStyle = FontStyle.Normal;
    public string backgroundSprite;
    public string highlightSprite;
    public string backgroudItemSprite;
    public Position position = Position.Auto;
    public NGUIText.Alignment alignment = NGUIText.Alignment.Left;
    public List<string> items = new List<string>();
    public List<object> itemData = new List<object>();
    public Vector2 padding = new Vector2(4f, 4f);
    public Color textColor = Color.white;
    public Color backgroundColor = Color.white;
    public Color highlightColor = new Color(0.88f, 0.78f, 0.59f, 1f);
    public Color lbColor = Color.white;
    public bool isAnimated = true;
    public bool isLocalized;
    public bool separatePanel = true;
    public OpenOn openOn = OpenOn.ClickOrTap;
    public List<EventDelegate> onChange = new List<EventDelegate>();
    public GameObject source;

    string mSelected;

    public static bool isOpen { get { return mOpen != null; } }

    public Object ambigiousFont
    {
        get { return bitmapFont != null ? (Object)bitmapFont : trueTypeFont; }
        set
        {
            bitmapFont = value as UIFont;
            trueTypeFont = value as Font;
        }
    }

    public string value
    {
        get { return mSelected; }
        set { Set(value, true); }
    }

    // The data added with the selected item.
    public object data
    {
        get
        {
            int i = items.IndexOf(mSelected);
            return i >= 0 && i < itemData.Count ? itemData[i] : null;
        }
    }

    public bool isColliderEnabled
    {
        get
        {
            Collider c = GetComponent<Collider>();
            return c != null && c.enabled;
        }
    }

    void Set(string val, bool notify)
    {
        if (mSelected == val) return;
        mSelected = val;
        // Setting null still runs the change callbacks here; NGUI's popup list runs them only for
        // a non-null selection.
        if (!notify) return;
        UIPopupList prev = current;
        current = this;
        EventDelegate.Execute(onChange);
        UILuaEvent.Send(evtKey, arg, gameObject);
        current = prev;
    }

    // Selects, without change callbacks, the item that holds the data.
    public void ResetCurrentItem(object obj)
    {
        int i = itemData.IndexOf(obj);
        if (i >= 0 && i < items.Count) Set(items[i], false);
    }

    public void Clear()
    {
        items.Clear();
        itemData.Clear();
    }

    public void AddItem(string text) { AddItem(text, null); }

    public void AddItem(string text, object data)
    {
        items.Add(text);
        itemData.Add(data);
    }

    public void RemoveItem(string text) { RemoveAt(items.IndexOf(text)); }
    public void RemoveItemByData(object data) { RemoveAt(itemData.IndexOf(data)); }

    void RemoveAt(int i)
    {
        if (i < 0) return;
        items.RemoveAt(i);
        if (i < itemData.Count) itemData.RemoveAt(i);
    }

    public void Show()
    {
        // Show opens the list here without any font; NGUI's Show also needs bitmapFont or
        // trueTypeFont set and otherwise does nothing.
        if (!enabled || !gameObject.activeInHierarchy || items.Count == 0 || mOpen == this) return;
        Close();
        mOpen = this;
        if (source == null) source = gameObject;
        UILuaEvent.Send(show_evtKey, show_arg, gameObject);
    }

    public static void Close()
    {
        if (mOpen == null) return;
        UIPopupList closed = mOpen;
        mOpen = null;
        UILuaEvent.Send(closed.close_evtKey, closed.close_arg, closed.gameObject);
    }

    public void CloseSelf()
    {
        if (mOpen == this) Close();
    }

    void OnClick()
    {
        if (openOn != OpenOn.ClickOrTap) return;
        if (mOpen == this) Close();
        else Show();
    }

    void OnDisable() { CloseSelf(); }
}
