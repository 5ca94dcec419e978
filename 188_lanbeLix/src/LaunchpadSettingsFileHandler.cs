using lanbeLix;
using System.ComponentModel.Composition;
using lanbeLix.Interfaces;

[Export(typeof(IClientHandler))]
public class LaunchpadSettingsFileHandler : ClientHandler
{
    /// <summary>
    /// This field is never read in this class; the name alone is exported.
    /// </summary>
    private static string settingsFileName = "LaunchpadSettings.xml";

    public override string GetName()
    {
        return "LaunchpadSettingsFile";
    }
}
