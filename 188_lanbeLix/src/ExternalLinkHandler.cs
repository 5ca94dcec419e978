using lanbeLix;
using lanbeLix.Interfaces;
using System.ComponentModel.Composition;
using System.Xml.Serialization;
using TelvaRel;

[Export(typeof(IClientHandler))]
public class ExternalLinkHandler : ClientHandler
{
    public ExternalLinkHandler() : base()
    {
    }

    public override string GetName()
    {
        // Only the name is overridden here; value and handling come from ClientHandler.
        return "ExternalLink";
    }
}
