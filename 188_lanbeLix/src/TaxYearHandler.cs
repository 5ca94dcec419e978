using lanbeLix;
using System.ComponentModel.Composition;
using lanbeLix.Interfaces;

[Export(typeof(IClientHandler))]
public class TaxYearHandler : ClientHandler
{
    public override string GetName()
    {
        // This is the exact lookup key for the handler.
        return "TaxYear";
    }
}
