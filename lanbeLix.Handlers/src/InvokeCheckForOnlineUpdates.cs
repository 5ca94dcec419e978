/*
 * Exported handler "InvokeCheckForOnlineUpdates". Its Handle ignores the argument and always
 * passes the fixed id 5289 to InvokeDialog, whose override only forwards to the base.
 */
using lanbeLix;
using lanbeLix.Interfaces;
using System.ComponentModel.Composition;

[Export(typeof(IClientHandler))]
public class InvokeCheckForOnlineUpdates : InvokeDialogHandler
{
    public InvokeCheckForOnlineUpdates() : base()
    {
    }

    public override string GetName()
    {
        return "InvokeCheckForOnlineUpdates";
    }

    public override object Handle(string name)
    {
        return InvokeDialog(5289);
    }

    protected override bool InvokeDialog(int id)
    {
        return base.InvokeDialog(id);
    }
}
