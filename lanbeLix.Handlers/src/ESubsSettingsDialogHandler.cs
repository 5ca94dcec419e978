/*
 * Exported handler named "InvokeESubsSettingDialog". Its Handle ignores the argument, always
 * passes the fixed id 5305 to InvokeDialog, and the InvokeDialog override only forwards to the
 * base.
 */
using lanbeLix;
using lanbeLix.Interfaces;
using System.ComponentModel.Composition;

[Export(typeof(IClientHandler))]
public class ESubsSettingsDialogHandler : InvokeDialogHandler
{
    public ESubsSettingsDialogHandler() : base()
    {
    }

    public override string GetName()
    {
        return "InvokeESubsSettingDialog";
    }

    public override object Handle(string name)
    {
        return InvokeDialog(5305);
    }

    protected override bool InvokeDialog(int id)
    {
        return base.InvokeDialog(id);
    }
}
