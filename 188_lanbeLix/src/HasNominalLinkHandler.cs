using lanbeLix;
using lanbeLix.Interfaces;
using System.ComponentModel.Composition;

/// <summary>
/// Exported so MEF discovers it; the name below must match the start screen's query exactly.
/// </summary>
[Export(typeof(IClientHandler))]
public class HasNominalLinkHandler : ClientHandler
{
    public override string GetName()
    {
        return "HasNominalLink";
    }
}
