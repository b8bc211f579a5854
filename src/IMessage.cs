/// <summary>
/// A message as Message carries it: its name, body and type.
/// </summary>
public interface IMessage
{
    string Name { get; }

    object Body { get; set; }

    string Type { get; set; }
}
