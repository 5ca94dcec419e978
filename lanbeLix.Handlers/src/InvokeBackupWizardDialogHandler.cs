/*
 * Exported handler "InvokeBackupWizardDialog". Its Handle ignores the argument and passes the
 * fixed id 40064 to InvokeDialog, which forwards it unchanged to the base implementation.
 */
using lanbeLix;
using System.ComponentModel.Composition;
using lanbeLix.Interfaces;

[Export(typeof(IClientHandler))]
public class InvokeBackupWizardDialogHandler : InvokeDialogHandler
{
    public InvokeBackupWizardDialogHandler() : base()
    {
    }

    public override string GetName()
    {
        return "InvokeBackupWizardDialog";
    }

    public override object Handle(string name)
    {
        return InvokeDialog(40064);
    }

    protected override bool InvokeDialog(int id)
    {
        return base.InvokeDialog(id);
    }
}
