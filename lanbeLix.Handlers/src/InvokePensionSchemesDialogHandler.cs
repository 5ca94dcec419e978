/*
 * Exported handler "InvokePensionSchemesDialog". Its Handle ignores the argument and passes the
 * fixed id 32992 to InvokeDialog, which forwards it unchanged to the base implementation.
 */
using lanbeLix;
using lanbeLix.Interfaces;
using System.ComponentModel.Composition;

[Export(typeof(IClientHandler))]
public class InvokePensionSchemesDialogHandler : InvokeDialogHandler
{
    public InvokePensionSchemesDialogHandler() : base()
    {
    }

    public override string GetName()
    {
        return "InvokePensionSchemesDialog";
    }

    public override object Handle(string name)
    {
        return InvokeDialog(32992);
    }

    protected override bool InvokeDialog(int id)
    {
        return base.InvokeDialog(id);
    }
}
