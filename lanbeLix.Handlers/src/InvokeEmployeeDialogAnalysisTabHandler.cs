/*
 * Exported handler "InvokeEmployeeDialogAnalysisTab". Its Handle ignores the argument and passes
 * the fixed id 1419 to InvokeDialog, which forwards it unchanged to the base implementation.
 */
using lanbeLix;
using lanbeLix.Interfaces;
using System.ComponentModel.Composition;

[Export(typeof(IClientHandler))]
public class InvokeEmployeeDialogAnalysisTabHandler : InvokeDialogHandler
{
    public InvokeEmployeeDialogAnalysisTabHandler() : base()
    {
    }

    public override string GetName()
    {
        return "InvokeEmployeeDialogAnalysisTab";
    }

    public override object Handle(string name)
    {
        return InvokeDialog(1419);
    }

    protected override bool InvokeDialog(int id)
    {
        return base.InvokeDialog(id);
    }
}
