/// <summary>
/// The role reported to the channel SDK on enter, create, level-up and exit.
/// </summary>
public class PlayerInfo
{
    public string roleId;
    public string roleName;
    public int roleLevel;
    public string zoneId;
    public string zoneName;
    public int balance;
    public string partyName;
    public int viplevel;
    public string rolecreteTime;
}
