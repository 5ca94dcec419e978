/*
 * Exported handler "InvokeSPPLegislationDialog". Its Handle ignores the argument and passes the
 * fixed id 34078 to InvokeDialog, which forwards it unchanged to the base implementation.
 */
using lanbeLix;
using lanbeLix.Interfaces;
using System.ComponentModel.Composition;

[Export(typeof(IClientHandler))]
public class InvokeSPPLegislationDialogHandler : InvokeDialogHandler
{
    public InvokeSPPLegislationDialogHandler() : base()
    {
    }

    public override string GetName()
    {
        return "InvokeSPPLegislationDialog";
    }

    public override object Handle(string name)
    {
        return InvokeDialog(34078);
    }

    protected override bool InvokeDialog(int id)
    {
        return base.InvokeDialog(id);
    }
}
