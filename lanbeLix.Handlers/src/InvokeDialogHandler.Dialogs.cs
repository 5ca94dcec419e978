using lanbeLix;

public partial class InvokeDialogHandler
{
    /// <summary>
    /// Asks the payroll program to open the dialog with the resource id; true when it was shown.
    /// </summary>
    protected virtual bool InvokeDialog(int id)
    {
        return PayrollNative.InvokeDialog(id) != 0;
    }
}
