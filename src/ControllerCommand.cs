using com.engine.apps.modules.network.nethandler;
using com.engine.core.events;
using UnityEngine;
using com.engine.apps.sys.descript;

public class ControllerCommand : ICommand
{
    public ControllerCommand()
    {
    }


    public virtual void Execute(IMessage message)
    {
    }
}
