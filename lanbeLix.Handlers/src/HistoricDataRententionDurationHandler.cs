using lanbeLix;
using lanbeLix.Interfaces;
using System.ComponentModel.Composition;
using TelvaRel;

[Export(typeof(IClientHandler))]
public class HistoricDataRententionDurationHandler : ClientHandler
{
    /// <summary>
    /// The name keeps this spelling; renaming it would stop the start screen's query matching.
    /// </summary>
    public override string GetName()
    {
        return "HistoricDataRententionDuration";
    }

    /// <summary>
    /// The open company's value, as the payroll program gives it for this key; empty without one.
    /// </summary>
    public override string GetValue()
    {
        return PayrollNative.GetCompanyValue(GetName());
    }
}
