/*
 * Exported handler "InvokeInternetOptionsDialog" that keeps the inherited Handle. Its argument is
 * parsed as a dialog id, and non-numeric input returns false.
 */
using lanbeLix;
using lanbeLix.Interfaces;
using System.ComponentModel.Composition;

[Export(typeof(IClientHandler))]
public class InvokeInternetOptionsDialogHandler : InvokeDialogHandler
{
    public InvokeInternetOptionsDialogHandler() : base()
    {
    }

    public override string GetName()
    {
        return "InvokeInternetOptionsDialog";
    }

    protected override bool InvokeDialog(int id)
    {
        return base.InvokeDialog(id);
    }
}
