using lanbeLix;
using System.ComponentModel.Composition;
using lanbeLix.Interfaces;
using TelvaRel;

[Export(typeof(IClientHandler))]
public class IsNetForeignTaxEnabledHandler : ClientHandler
{
    /// <summary>
    /// Only the name is overridden here; value and handling come from ClientHandler.
    /// </summary>
    public override string GetName()
    {
        return "IsNetForeignTaxEnabled";
    }
}
