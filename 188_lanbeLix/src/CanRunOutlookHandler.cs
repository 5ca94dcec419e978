using lanbeLix;
using lanbeLix.Interfaces;
using System.ComponentModel.Composition;
using System.Xml.Serialization;
using TelvaRel;

[Export(typeof(IClientHandler))]
public class CanRunOutlookHandler : ClientHandler
{
    public CanRunOutlookHandler() : base()
    {
    }

    /// <summary>
    /// Only the name is overridden here; value and handling come from ClientHandler.
    /// </summary>
    public override string GetName()
    {
        return "CanRunOutlook";
    }
}
