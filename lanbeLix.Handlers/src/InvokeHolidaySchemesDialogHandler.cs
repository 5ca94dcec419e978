/*
 * Exported handler "InvokeHolidaySchemesDialog". Its Handle ignores the argument and passes the
 * fixed id 32995 to InvokeDialog, which forwards it unchanged to the base implementation.
 */
using lanbeLix;
using lanbeLix.Interfaces;
using System.ComponentModel.Composition;

[Export(typeof(IClientHandler))]
public class InvokeHolidaySchemesDialogHandler : InvokeDialogHandler
{
    public InvokeHolidaySchemesDialogHandler() : base()
    {
    }

    public override string GetName()
    {
        return "InvokeHolidaySchemesDialog";
    }

    public override object Handle(string name)
    {
        return InvokeDialog(32995);
    }

    protected override bool InvokeDialog(int id)
    {
        return base.InvokeDialog(id);
    }
}
