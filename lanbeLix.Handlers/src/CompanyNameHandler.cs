using lanbeLix;
using lanbeLix.Interfaces;
using System.ComponentModel.Composition;
using System.Xml.Serialization;
using TelvaRel;

[Export(typeof(IClientHandler))]
public class CompanyNameHandler : ClientHandler
{
    public CompanyNameHandler() : base()
    {
    }

    public override string GetName()
    {
        return "CompanyName";
    }

    /// <summary>
    /// The open company's value, as the payroll program gives it for this key; empty without one.
    /// </summary>
    public override string GetValue()
    {
        return PayrollNative.GetCompanyValue(GetName());
    }
}
