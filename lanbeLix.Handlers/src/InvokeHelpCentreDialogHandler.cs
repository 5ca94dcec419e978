/*
 * Exported handler "InvokeHelpCentreDialog". Its Handle ignores the argument and always passes the
 * fixed id 32883 to InvokeDialog, whose override only forwards to the base.
 */
using lanbeLix;
using System.ComponentModel.Composition;
using lanbeLix.Interfaces;

[Export(typeof(IClientHandler))]
public class InvokeHelpCentreDialogHandler : InvokeDialogHandler
{
    public InvokeHelpCentreDialogHandler() : base()
    {
    }

    public override string GetName()
    {
        return "InvokeHelpCentreDialog";
    }

    public override object Handle(string name)
    {
        return InvokeDialog(32883);
    }

    protected override bool InvokeDialog(int id)
    {
        return base.InvokeDialog(id);
    }
}
