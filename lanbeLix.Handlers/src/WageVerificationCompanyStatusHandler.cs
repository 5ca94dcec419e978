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

    /// <summary>
    /// The open company's value, as the payroll program gives it for this key; empty without one.
    /// </summary>
    public override string GetValue()
    {
        return PayrollNative.GetCompanyValue(GetName());
    }
}
