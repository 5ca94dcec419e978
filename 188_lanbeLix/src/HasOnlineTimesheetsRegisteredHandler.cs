using lanbeLix;
using lanbeLix.Interfaces;
using System.ComponentModel.Composition;

/// <summary>
/// The class is internal, but MEF still exports it through the IClientHandler contract.
/// </summary>
[Export(typeof(IClientHandler))]
class HasOnlineTimesheetsRegisteredHandler : ClientHandler
{
    public override string GetName()
    {
        return "HasOnlineTimesheetsRegistered";
    }
}
