/*
 * Exported handler "InvokeSSPLegislationDialog". Its Handle ignores the argument and passes the
 * fixed id 34077 to InvokeDialog, which forwards it unchanged to the base implementation.
 */
using lanbeLix;
using lanbeLix.Interfaces;
using System.ComponentModel.Composition;

[Export(typeof(IClientHandler))]
public class InvokeSSPLegislationDialogHandler : InvokeDialogHandler
{
    public InvokeSSPLegislationDialogHandler() : base()
    {
    }

    public override string GetName()
    {
        return "InvokeSSPLegislationDialog";
    }

    public override object Handle(string name)
    {
        return InvokeDialog(34077);
    }

    protected override bool InvokeDialog(int id)
    {
        return base.InvokeDialog(id);
    }
}
