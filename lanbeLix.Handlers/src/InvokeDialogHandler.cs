/*
 * Generic dialog handler that the named dialog handlers derive from. Handle parses its argument as
 * an integer id and hands it to InvokeDialog.
 */
using lanbeLix;
using lanbeLix.Interfaces;
using System;
using System.ComponentModel.Composition;

[Export(typeof(IClientHandler))]
public partial class InvokeDialogHandler : ClientHandler
{
    public InvokeDialogHandler() : base()
    {
    }

    public override string GetName()
    {
        return "InvokeDialog";
    }

    public override object Handle(string name)
    {
        int id;
        // Null, empty, non-numeric or out-of-range text returns false.
        if (Int32.TryParse(name, out id))
        {
            return InvokeDialog(id);
        }
        else
        {
            return false;
        }
    }
}
