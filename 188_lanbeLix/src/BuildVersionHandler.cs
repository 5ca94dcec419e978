using lanbeLix;
using lanbeLix.Interfaces;
using System.ComponentModel.Composition;
using System.Xml.Serialization;
using TelvaRel;

/// <summary>
/// Only the name is overridden here; value and handling come from ClientHandler.
/// </summary>
[Export(typeof(IClientHandler))]
public class BuildVersionHandler : ClientHandler
{
    public override string GetName()
    {
        return "BuildVersion";
    }
}
