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

    /// <summary>
    /// The open company's value, as the payroll program gives it for this key; empty without one.
    /// </summary>
    public override string GetValue()
    {
        return PayrollNative.GetCompanyValue(GetName());
    }
}
