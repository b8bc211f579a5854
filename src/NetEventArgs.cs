/*
 * Holds an event key and one string argument, both set by the constructor.
 */
using LuaInterface;

public class NetEventArgs
{
    public string evtKey;
    public string arg;

    public NetEventArgs(string evtKey, string arg)
    {
        this.evtKey = evtKey;
        this.arg = arg;
    }
}
