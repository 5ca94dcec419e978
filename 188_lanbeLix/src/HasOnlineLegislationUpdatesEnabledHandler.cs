using lanbeLix;
using lanbeLix.Interfaces;
using System.ComponentModel.Composition;
using TelvaRel;

/// <summary>
/// Only the name is overridden here; value and handling come from ClientHandler.
/// </summary>
[Export(typeof(IClientHandler))]
public class HasOnlineLegislationUpdatesEnabledHandler : ClientHandler
{
    public override string GetName()
    {
        return "HasOnlineLegislationUpdatesEnabled";
    }
}
