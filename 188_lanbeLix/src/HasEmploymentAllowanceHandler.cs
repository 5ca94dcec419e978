using lanbeLix;
using lanbeLix.Interfaces;
using TelvaRel;

/// <summary>
/// This handler has no Export attribute, so MEF composition does not pick it up as an
/// IClientHandler.
/// </summary>
public class HasEmploymentAllowanceHandler : ClientHandler
{
    /// <summary>
    /// The returned name is the key the start screen uses to route a query to this handler.
    /// </summary>
    public override string GetName()
    {
        return "HasEmploymentAllowance";
    }
}
