/*
 * Registers a client handler for the key "InvokeTPInitialSetupDialog", with all other behaviour
 * inherited.
 */
using lanbeLix;
using System.ComponentModel.Composition;
using lanbeLix.Interfaces;

[Export(typeof(IClientHandler))]
public class InvokeTPInitialSetupDialogHandler : ClientHandler
{
    public override string GetName()
    {
        return "InvokeTPInitialSetupDialog";
    }
}
