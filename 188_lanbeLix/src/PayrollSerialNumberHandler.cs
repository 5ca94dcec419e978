using lanbeLix;
using System.ComponentModel.Composition;
using lanbeLix.Interfaces;

[Export(typeof(IClientHandler))]
public class PayrollSerialNumberHandler : ClientHandler
{
    public override string GetName()
    {
        // The string is the key by which callers find this handler.
        return "PayrollSerialNumber";
    }
}
