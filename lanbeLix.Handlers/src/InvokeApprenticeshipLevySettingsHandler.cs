/*
 * Exported handler "InvokeApprenticeshipLevySettings" that keeps the inherited Handle. Its
 * argument is therefore parsed as a dialog id, and non-numeric input returns false.
 */
using lanbeLix;
using System.ComponentModel.Composition;
using lanbeLix.Interfaces;

[Export(typeof(IClientHandler))]
public class InvokeApprenticeshipLevySettingsHandler : InvokeDialogHandler
{              
    public InvokeApprenticeshipLevySettingsHandler() : base()
    {
    }

    public override string GetName()
    {
        return "InvokeApprenticeshipLevySettings";
    }

    protected override bool InvokeDialog(int id)
    {
        return base.InvokeDialog(id);
    }
}
