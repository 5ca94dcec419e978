using lanbeLix;
using lanbeLix.Interfaces;
using TelvaRel;
using System.ComponentModel.Composition;

/// <summary>
/// Only the name is overridden here; value and handling come from ClientHandler.
/// </summary>
[Export(typeof(IClientHandler))]
public class ManagerWithoutSecurityQAHandler : ClientHandler
{
    public ManagerWithoutSecurityQAHandler() : base()
    {
    }

    public override string GetName()
    {
        return "ManagerWithoutSecurityQA";
    }
}
