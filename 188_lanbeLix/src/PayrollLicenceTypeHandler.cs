using lanbeLix;
using System.ComponentModel.Composition;
using lanbeLix.Interfaces;

[Export(typeof(IClientHandler))]
public class PayrollLicenceTypeHandler : ClientHandler
{
    public override string GetName()
    {
        // The name is the lookup key used by callers.
        return "PayrollLicenceType";
    }
}
