using lanbeLix;
using System.ComponentModel.Composition;
using lanbeLix.Interfaces;

[Export(typeof(IClientHandler))]
public class PensionPAYESchemeHandler : ClientHandler
{
    public override string GetName()
    {
        // The name is the key that callers use to find this handler.
        return "PensionPAYEScheme";
    }
}
