using lanbeLix;
using System.ComponentModel.Composition;
using lanbeLix.Interfaces;

[Export(typeof(IClientHandler))]
public class PayrollVersionHandler : ClientHandler
{
    public override string GetName()
    {
        // This is the lookup key. Callers rely on its exact spelling.
        return "PayrollVersion";
    }
}
