/*
 * Exported handler "InvokeAccessRightsDialog". Its Handle ignores the argument and passes the
 * fixed id 34012 to InvokeDialog, which forwards it unchanged to the base implementation.
 */
using lanbeLix;
using System.ComponentModel.Composition;
using lanbeLix.Interfaces;

[Export(typeof(IClientHandler))]
public class InvokeAccessRightsDialogHandler : InvokeDialogHandler
{
    public InvokeAccessRightsDialogHandler() : base()
    {
    }

    public override string GetName()
    {
        return "InvokeAccessRightsDialog";
    }

    public override object Handle(string name)
    {
        return InvokeDialog(34012);
    }

    protected override bool InvokeDialog(int id)
    {
        return base.InvokeDialog(id);
    }
}
