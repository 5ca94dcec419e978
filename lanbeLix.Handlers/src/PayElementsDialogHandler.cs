/*
 * Under the key "InvokePayElementsDialog", opens dialog 32996 through the inherited InvokeDialog
 * and returns its boolean result, ignoring the name passed in.
 */
using lanbeLix;
using System.ComponentModel.Composition;
using lanbeLix.Interfaces;

[Export(typeof(IClientHandler))]
public class PayElementsDialogHandler : InvokeDialogHandler
{
    public override string GetName()
    {
        return "InvokePayElementsDialog";
    }

    public override object Handle(string name)
    {
        return this.InvokeDialog(32996);
    }

    protected override bool InvokeDialog(int id)
    {
        return base.InvokeDialog(id);
    }
}
