/*
 * Exported handler "InvokeNominalSettingsDialog". Its Handle ignores the argument and passes the
 * fixed id 32997 to InvokeDialog, which forwards it unchanged to the base implementation.
 */
using lanbeLix;
using lanbeLix.Interfaces;
using System.ComponentModel.Composition;

[Export(typeof(IClientHandler))]
public class InvokeNominalSettingsDialogHandler : InvokeDialogHandler
{
    public InvokeNominalSettingsDialogHandler() : base()
    {
    }

    public override string GetName()
    {
        return "InvokeNominalSettingsDialog";
    }

    public override object Handle(string name)
    {
        return InvokeDialog(32997);
    }

    protected override bool InvokeDialog(int id)
    {
        return base.InvokeDialog(id);
    }
}
