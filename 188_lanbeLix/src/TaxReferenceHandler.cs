using lanbeLix;
using System.ComponentModel.Composition;
using lanbeLix.Interfaces;

[Export(typeof(IClientHandler))]
public class TaxReferenceHandler : ClientHandler
{
    public override string GetName()
    {
        // The name is the exact key that callers match.
        return "TaxReference";
    }
}
