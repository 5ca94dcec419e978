using lanbeLix;
using lanbeLix.Interfaces;
using System.ComponentModel.Composition;
using TelvaRel;

[Export(typeof(IClientHandler))]
public class IsUpdateAbsenceAutomaticHandler : ClientHandler
{
    /// <summary>
    /// Only the name is overridden here; value and handling come from ClientHandler.
    /// </summary>
    public override string GetName()
    {
        return "IsUpdateAbsenceAutomatic";
    }
}
