using lanbeLix;
using System.ComponentModel.Composition;
using lanbeLix.Interfaces;
using TelvaRel;

[Export(typeof(IClientHandler))]
public class IsNetForeignTaxEnabledHandler : ClientHandler
{
    public override string GetName()
    {
        return "IsNetForeignTaxEnabled";
    }

    /// <summary>
    /// "True" when the payroll program reports this option set for the open company.
    /// </summary>
    public override string GetValue()
    {
        return (PayrollNative.IsCompanyOptionSet(GetName()) == 1).ToString();
    }
}
