using lanbeLix;
using lanbeLix.Interfaces;
using System.ComponentModel.Composition;

[Export(typeof(IClientHandler))]
public class FPSFixHandler : ClientHandler
{
    public FPSFixHandler() : base()
    {
    }

    public override string GetName()
    {
       // Only the name is overridden here; value and handling come from ClientHandler.
       return "FPSFix";
    }
}
