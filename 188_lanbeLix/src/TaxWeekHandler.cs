using lanbeLix;
using System.ComponentModel.Composition;
using lanbeLix.Interfaces;

[Export(typeof(IClientHandler))]
public class TaxWeekHandler : ClientHandler
{
    public override string GetName()
    {
        // Callers use this name as the key.
        return "TaxWeek";
    }
}
