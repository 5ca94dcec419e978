using lanbeLix;
using lanbeLix.Interfaces;
using System.ComponentModel.Composition;

[Export(typeof(IClientHandler))]
public class EYUFixHandler : ClientHandler
{
    public EYUFixHandler() : base()
    {
    }

    public override string GetName()
    {
       // Only the name is overridden here; value and handling come from ClientHandler.
       return "EYUFix";
    }
}
