/*
 * Handles "InvokeWorkerPostponementDialog" by opening dialog 34100 through the inherited
 * InvokeDialog and returning its boolean result, whatever name is passed in.
 */
using lanbeLix;
using System.ComponentModel.Composition;
using lanbeLix.Interfaces;

[Export(typeof(IClientHandler))]
public class InvokeWorkerPostponementDialogHandler : InvokeDialogHandler
{
    public override string GetName()
    {
        return "InvokeWorkerPostponementDialog";
    }

    public override object Handle(string name)
    {
        return this.InvokeDialog(34100);
    }

    protected override bool InvokeDialog(int id)
    {
        // Only passes the id to the base class and changes nothing.
        return base.InvokeDialog(id);
    }
}
