using lanbeLix;
using System.ComponentModel.Composition;
using lanbeLix.Interfaces;

[Export(typeof(IClientHandler))]
public class StagingDateHandler : ClientHandler
{
    public override string GetName()
    {
        // Callers use this exact name as the key.
        return "StagingDate";
    }
}
