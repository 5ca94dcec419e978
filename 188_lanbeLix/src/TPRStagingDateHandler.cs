using lanbeLix;
using System.ComponentModel.Composition;
using lanbeLix.Interfaces;

[Export(typeof(IClientHandler))]
public class TPRStagingDateHandler : ClientHandler
{
    public override string GetName()
    {
        // The name is the exact lookup key.
        return "TPRStagingDate";
    }
}
