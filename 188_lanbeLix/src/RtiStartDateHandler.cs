using lanbeLix;
using System.ComponentModel.Composition;
using lanbeLix.Interfaces;

[Export(typeof(IClientHandler))]
public class RtiStartDateHandler : ClientHandler
{
    public override string GetName()
    {
        // This is the key used to look up the handler.
        return "RtiStartDate";
    }
}
