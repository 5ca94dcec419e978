using lanbeLix;
using System.ComponentModel.Composition;
using lanbeLix.Interfaces;

[Export(typeof(IClientHandler))]
public class ShowZeroValuesOnPayslipsHandler : ClientHandler
{
    public override string GetName()
    {
        // The string is the lookup key. Keep it unchanged.
        return "ShowZeroValuesOnPayslips";
    }

    /// <summary>
    /// "True" when the payroll program reports this option set for the open company.
    /// </summary>
    public override string GetValue()
    {
        return (PayrollNative.IsCompanyOptionSet(GetName()) == 1).ToString();
    }
}
