using lanbeLix;
using System.ComponentModel.Composition;
using lanbeLix.Interfaces;

[Export(typeof(IClientHandler))]
public class TaxMonthHandler : ClientHandler
{
    public override string GetName()
    {
        // This is the lookup key used by callers.
        return "TaxMonth";
    }
}
