using lanbeLix;
using lanbeLix.Interfaces;
using System.ComponentModel.Composition;
using TelvaRel;

[Export(typeof(IClientHandler))]
public class HasEmploymentAllowanceHandler : ClientHandler
{
    /// <summary>
    /// The returned name is the key the start screen uses to route a query to this handler.
    /// </summary>
    public override string GetName()
    {
        return "HasEmploymentAllowance";
    }

    /// <summary>
    /// "True" when the payroll program reports this option set for the open company.
    /// </summary>
    public override string GetValue()
    {
        return (PayrollNative.IsCompanyOptionSet(GetName()) == 1).ToString();
    }
}
