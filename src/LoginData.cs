/// <summary>
/// What the channel SDK's login hands the game.
/// </summary>
public class LoginData
{
    public string account;
    public string token;
    public string extra;
}
