using lanbeLix;
using lanbeLix.Interfaces;
using TelvaRel;
using System.ComponentModel.Composition;

[Export(typeof(IClientHandler))]
public class ManagerWithoutSecurityQAHandler : ClientHandler
{
    public ManagerWithoutSecurityQAHandler() : base()
    {
    }

    public override string GetName()
    {
        return "ManagerWithoutSecurityQA";
    }

    /// <summary>
    /// "True" when the payroll program reports this option set for the open company.
    /// </summary>
    public override string GetValue()
    {
        return (PayrollNative.IsCompanyOptionSet(GetName()) == 1).ToString();
    }
}
