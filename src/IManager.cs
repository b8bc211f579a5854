/// <summary>
/// Marks the components AppFacade registers as managers.
/// </summary>
public interface IManager
{
}
