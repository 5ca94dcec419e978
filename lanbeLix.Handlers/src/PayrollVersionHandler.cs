using lanbeLix;
using System.ComponentModel.Composition;
using lanbeLix.Interfaces;

[Export(typeof(IClientHandler))]
public class PayrollVersionHandler : ClientHandler
{
    public override string GetName()
    {
        // This is the lookup key. Callers rely on its exact spelling.
        return "PayrollVersion";
    }

    /// <summary>
    /// The open company's value, as the payroll program gives it for this key; empty without one.
    /// </summary>
    public override string GetValue()
    {
        return PayrollNative.GetCompanyValue(GetName());
    }
}
