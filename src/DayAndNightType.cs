/// <summary>
/// The light state SceneDayAndNight switches a map to.
/// </summary>
public enum DayAndNightType
{
    day,
    night
}
