using lanbeLix;
using System.ComponentModel.Composition;
using lanbeLix.Interfaces;

[Export(typeof(IClientHandler))]
public class PayrollAccountNumberHandler : ClientHandler
{
    public override string GetName()
    {
        // The string is the lookup key. Changing it breaks callers.
        return "PayrollAccountNumber";
    }
}
