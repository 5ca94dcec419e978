/*
 * Exported handler "InvokeCheckDataDialog". Its Handle ignores the argument and always passes the
 * fixed id 34072 to InvokeDialog, whose override only forwards to the base.
 */
using lanbeLix;
using lanbeLix.Interfaces;
using System.ComponentModel.Composition;

[Export(typeof(IClientHandler))]
public class InvokeCheckDataDialogHandler : InvokeDialogHandler
{
    public InvokeCheckDataDialogHandler() : base()
    {
    }

    public override string GetName()
    {
        return "InvokeCheckDataDialog";
    }

    public override object Handle(string name)
    {
        return InvokeDialog(34072);
    }

    protected override bool InvokeDialog(int id)
    {
        return base.InvokeDialog(id);
    }
}
