using lanbeLix;
using System.ComponentModel.Composition;
using lanbeLix.Interfaces;

[Export(typeof(IClientHandler))]
internal class WinHelpHandler : ClientHandler
{
    public override string GetName()
    {
        // The Handler suffix is part of the exported name.
        return "WinHelpHandler";
    }
}
