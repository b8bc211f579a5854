/// <summary>
/// One purchase as the game asks the channel SDK for it.
/// </summary>
public class PayParam
{
    public int id;
    public string name;
    public string price;
    public int num;
    public string desc;
    public string coinName;
    public int coinrate;
    public string extendInfo;
    public string oderId;
}
