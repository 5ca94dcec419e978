using lanbeLix;
using System.ComponentModel.Composition;
using lanbeLix.Interfaces;

[Export(typeof(IClientHandler))]
public class ProcessDateHandler : ClientHandler
{
    public override string GetName()
    {
        // The exported name is the lookup key used by callers.
        return "ProcessDate";
    }
}
