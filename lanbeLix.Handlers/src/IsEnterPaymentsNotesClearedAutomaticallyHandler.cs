using lanbeLix;
using lanbeLix.Interfaces;
using System.ComponentModel.Composition;
using TelvaRel;

[Export(typeof(IClientHandler))]
public class IsEnterPaymentsNotesClearedAutomaticallyHandler : ClientHandler
{
    public override string GetName()
    {
        return "IsEnterPaymentsNotesClearedAutomatically";
    }

    /// <summary>
    /// "True" when the payroll program reports this option set for the open company.
    /// </summary>
    public override string GetValue()
    {
        return (PayrollNative.IsCompanyOptionSet(GetName()) == 1).ToString();
    }
}
