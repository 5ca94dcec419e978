using lanbeLix;
using lanbeLix.Interfaces;
using System.ComponentModel.Composition;

[Export(typeof(IClientHandler))]
public class EPS2015IssueHandler : ClientHandler
{
    public EPS2015IssueHandler() : base()
    {
    }

    public override string GetName()
    {
        // The query name orders its parts differently from the class name.
        return "EPSIssue2015";
    }

    /// <summary>
    /// "True" when the payroll program reports this option set for the open company.
    /// </summary>
    public override string GetValue()
    {
        return (PayrollNative.IsCompanyOptionSet(GetName()) == 1).ToString();
    }
}
