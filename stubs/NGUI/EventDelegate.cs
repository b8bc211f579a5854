// NGUI replacement: a callback entry of the lists NGUI components run (onClick, onChange, onFinished).
using System.Collections.Generic;

public class EventDelegate
{
    public delegate void Callback();

    Callback mCallback;

    public EventDelegate(Callback call) { mCallback = call; }

    public bool Execute()
    {
        if (mCallback == null) return false;
        mCallback();
        return true;
    }

    // Runs a copy of the list, so callbacks may change the list while it runs.
    public static void Execute(List<EventDelegate> list)
    {
        if (list == null) return;
        foreach (EventDelegate del in list.ToArray())
            if (del != null) del.Execute();
    }

    public static EventDelegate Add(List<EventDelegate> list, Callback call)
    {
        EventDelegate del = list.Find(d => d != null && d.mCallback == call);
        if (del == null) list.Add(del = new EventDelegate(call));
        return del;
    }

    public static void Add(List<EventDelegate> list, EventDelegate del)
    {
        if (del != null && !list.Contains(del)) list.Add(del);
    }

    public static void Set(List<EventDelegate> list, Callback call)
    {
        list.Clear();
        list.Add(new EventDelegate(call));
    }

    public static void Set(List<EventDelegate> list, EventDelegate del)
    {
        list.Clear();
        if (del != null) list.Add(del);
    }
}
