/// <summary>
/// Defines integer codes for a character's action states and the string names of animation clips
/// for some of those actions; no mapping between codes and clips is shown here.
/// </summary>
public class ActionState
{
	public const int IDLE = 0;
	public const int RUN = 1;
	public const int ATTACK1 = 2;
	public const int ATTACK2 = 3;
	public const int HURT = 4;
	public const int DEAD = 5;
	public const int PUSH_START = 6;
	public const int PUSHING = 7;
	public const int PUSH_END = 8;
	
	public const int FISHING1 = 9;
	public const int FISHING2 = 10;
	public const int FISHING3 = 11;
	public const int FISHING4 = 12;
	public const int FISHING5 = 13;
	public const int FISHING6 = 14;
	
	public const int SOW = 15;
	public const int WATTER = 16;
	public const int MINING = 17;
	
	/// <summary>
	/// These attack codes start at 100 instead of continuing after 17, so they stay outside the
	/// 0–17 range.
	/// </summary>
	public const int ATTACK3 = 100;
	public const int ATTACK4 = 101;
	public const int ATTACK5 = 102;
	
	public const string CLIP_IDLE = "idel";
	public const string CLIP_RUN = "run";
	public const string CLIP_ATTACK1 = "attack1";
	public const string CLIP_ATTACK2 = "attack2";
	public const string CLIP_ATTACK3 = "attack3";
	public const string CLIP_ATTACK4 = "attack4";
	public const string CLIP_ATTACK5 = "attack5";
	public const string CLIP_HURT = "hurt";
	public const string CLIP_DEATH = "die";
	/// <summary>
	/// PUSH_START, PUSHING and PUSH_END pair with roll1, roll2 and roll3 in that order.
	/// </summary>
	public const string CLIP_PUSH_START = "roll1";
	public const string CLIP_PUSHING = "roll2";
	public const string CLIP_PUSH_END = "roll3";
}
