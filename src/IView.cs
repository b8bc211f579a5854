/// <summary>
/// Marks View; nothing in the code calls through it.
/// </summary>
public interface IView
{
}
