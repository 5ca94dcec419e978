/*
 * Exported handler named "InvokePreUpdateReportsDialogAPFolder". Its Handle returns false for
 * every argument without calling InvokeDialog, and the InvokeDialog override only forwards to the
 * base.
 */
using lanbeLix;
using System.ComponentModel.Composition;
using lanbeLix.Interfaces;

[Export(typeof(IClientHandler))]
public class InvokePreUpdateReportsDialogAPFolderHandler : InvokeDialogHandler
{
    public InvokePreUpdateReportsDialogAPFolderHandler() : base()
    {
    }

    public override string GetName()
    {
        return "InvokePreUpdateReportsDialogAPFolder";
    }

    public override object Handle(string name)
    {
        return false;
    }

    protected override bool InvokeDialog(int id)
    {
        return base.InvokeDialog(id);
    }
}
