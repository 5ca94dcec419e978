using lanbeLix;
using System.ComponentModel.Composition;
using lanbeLix.Interfaces;

[Export(typeof(IClientHandler))]
public class PayrollSerialNumberHandler : ClientHandler
{
    public override string GetName()
    {
        // The string is the key by which callers find this handler.
        return "PayrollSerialNumber";
    }

    /// <summary>
    /// The open company's value, as the payroll program gives it for this key; empty without one.
    /// </summary>
    public override string GetValue()
    {
        return PayrollNative.GetCompanyValue(GetName());
    }
}
