using lanbeLix;
using lanbeLix.Interfaces;
using System.ComponentModel.Composition;

[Export(typeof(IClientHandler))]
public class EYUFixHandler : ClientHandler
{
    public EYUFixHandler() : base()
    {
    }

    public override string GetName()
    {
       return "EYUFix";
    }

    /// <summary>
    /// "True" when the payroll program reports this option set for the open company.
    /// </summary>
    public override string GetValue()
    {
        return (PayrollNative.IsCompanyOptionSet(GetName()) == 1).ToString();
    }
}
