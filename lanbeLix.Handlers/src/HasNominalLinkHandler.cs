using lanbeLix;
using lanbeLix.Interfaces;
using System.ComponentModel.Composition;

/// <summary>
/// Exported so MEF discovers it; the name below must match the start screen's query exactly.
/// </summary>
[Export(typeof(IClientHandler))]
public class HasNominalLinkHandler : ClientHandler
{
    public override string GetName()
    {
        return "HasNominalLink";
    }

    /// <summary>
    /// "True" when the payroll program reports this option set for the open company.
    /// </summary>
    public override string GetValue()
    {
        return (PayrollNative.IsCompanyOptionSet(GetName()) == 1).ToString();
    }
}
