/// <summary>
/// How EffectCopy spaces its copies: RULE every duration, RANDOM at random times within duration
/// (EffectCopy's "0.规则 1.随机").
/// </summary>
public enum CopyMode
{
    RULE = 0,
    RANDOM = 1
}
