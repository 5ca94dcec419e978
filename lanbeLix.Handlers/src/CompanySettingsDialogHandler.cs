/*
 * Exported handler named "InvokeCompanyDialog". Its Handle ignores the argument, always passes the
 * fixed id 32884 to the inherited InvokeDialog, and returns that bool result.
 */
using lanbeLix;
using System.ComponentModel.Composition;
using lanbeLix.Interfaces;

[Export(typeof(IClientHandler))]
public class CompanySettingsDialogHandler : InvokeDialogHandler
{
    public CompanySettingsDialogHandler() : base()
    {
    }

    public override string GetName()
    {
        return "InvokeCompanyDialog";
    }

    public override object Handle(string name)
    {
        return InvokeDialog(32884);
    }

    protected override bool InvokeDialog(int id)
    {
        return base.InvokeDialog(id);
    }
}
