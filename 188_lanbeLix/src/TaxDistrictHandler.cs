using lanbeLix;
using System.ComponentModel.Composition;
using lanbeLix.Interfaces;

[Export(typeof(IClientHandler))]
public class TaxDistrictHandler : ClientHandler
{
    public override string GetName()
    {
        // This exact string is the key used to find the handler.
        return "TaxDistrict";
    }
}
