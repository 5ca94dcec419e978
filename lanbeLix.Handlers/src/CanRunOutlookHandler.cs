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

    public override string GetName()
    {
        return "CanRunOutlook";
    }

    /// <summary>
    /// "True" when Outlook is installed: its automation class is registered.
    /// </summary>
    public override string GetValue()
    {
        return (System.Type.GetTypeFromProgID("Outlook.Application") != null).ToString();
    }
}
