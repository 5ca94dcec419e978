/*
 * Under the key "InvokeRtiCentreDialog", opens dialog 34073 through the inherited InvokeDialog and
 * returns its boolean result, ignoring the name passed in.
 */
using lanbeLix;
using System.ComponentModel.Composition;
using lanbeLix.Interfaces;

[Export(typeof(IClientHandler))]
public class RTICentreDialogHandler : InvokeDialogHandler
{
    public override string GetName()
    {
        return "InvokeRtiCentreDialog";
    }

    public override object Handle(string name)
    {
        return this.InvokeDialog(34073);
    }

    protected override bool InvokeDialog(int id)
    {
        return base.InvokeDialog(id);
    }
}
