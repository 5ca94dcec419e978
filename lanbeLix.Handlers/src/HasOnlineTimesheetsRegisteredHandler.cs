using lanbeLix;
using lanbeLix.Interfaces;
using System.ComponentModel.Composition;

/// <summary>
/// The class is internal, but MEF still exports it through the IClientHandler contract.
/// </summary>
[Export(typeof(IClientHandler))]
class HasOnlineTimesheetsRegisteredHandler : ClientHandler
{
    public override string GetName()
    {
        return "HasOnlineTimesheetsRegistered";
    }

    /// <summary>
    /// "True" when the payroll program reports this option set for the open company.
    /// </summary>
    public override string GetValue()
    {
        return (PayrollNative.IsCompanyOptionSet(GetName()) == 1).ToString();
    }
}
