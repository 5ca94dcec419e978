/*
 * Exported handler "InvokePensionCorrespondenceDialog". Its Handle ignores the argument and passes
 * the fixed id 34088 to InvokeDialog, which forwards it unchanged to the base implementation.
 */
using lanbeLix;
using System.ComponentModel.Composition;
using lanbeLix.Interfaces;

[Export(typeof(IClientHandler))]
public class InvokePensionCorrespondenceDialogHandler : InvokeDialogHandler
{
    public InvokePensionCorrespondenceDialogHandler() : base()
    {
    }

    public override string GetName()
    {
        return "InvokePensionCorrespondenceDialog";
    }

    public override object Handle(string name)
    {
        return InvokeDialog(34088);
    }

    protected override bool InvokeDialog(int id)
    {
        return base.InvokeDialog(id);
    }
}
