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
        return "ExternalLink";
    }

    /// <summary>
    /// Opens the address in the user's browser; false when it could not be opened.
    /// </summary>
    public override object Handle(string args)
    {
        try
        {
            System.Diagnostics.Process.Start(args);
            return true;
        }
        catch (System.Exception)
        {
            return false;
        }
    }
}
