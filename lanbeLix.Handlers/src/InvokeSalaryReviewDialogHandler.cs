/*
 * Exported handler "InvokeSalaryReviewDialog". Its Handle ignores the argument and passes the
 * fixed id 32903 to InvokeDialog, which forwards it unchanged to the base implementation.
 */
using lanbeLix;
using lanbeLix.Interfaces;
using System.ComponentModel.Composition;

[Export(typeof(IClientHandler))]
public class InvokeSalaryReviewDialogHandler : InvokeDialogHandler
{
    public InvokeSalaryReviewDialogHandler() : base()
    {
    }

    public override string GetName()
    {
        return "InvokeSalaryReviewDialog";
    }

    public override object Handle(string name)
    {
        return InvokeDialog(32903);
    }

    protected override bool InvokeDialog(int id)
    {
        return base.InvokeDialog(id);
    }
}
