/// <summary>
/// Marks ControllerCommand; nothing in the code calls through it.
/// </summary>
public interface ICommand
{
}
