using lanbeLix;
using System.ComponentModel.Composition;
using lanbeLix.Interfaces;

[Export(typeof(IClientHandler))]
public class WageVerificationCompanyStatusHandler : ClientHandler
{
    public override string GetName()
    {
        // This string is the key used to find the handler.
        return "WageVerificationCompanyStatus";
    }
}
