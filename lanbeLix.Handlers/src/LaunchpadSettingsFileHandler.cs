/*
 * Reports a fixed settings file name under the "LaunchpadSettingsFile" key, as a bare name with no
 * folder.
 */
using lanbeLix;
using System.ComponentModel.Composition;
using lanbeLix.Interfaces;

[Export(typeof(IClientHandler))]
public class LaunchpadSettingsFileHandler : ClientHandler
{
    /// <summary>
    /// Static, so every instance returns the same name.
    /// </summary>
    private static string settingsFileName = "LaunchpadSettings.xml";

    public override string GetName()
    {
        return "LaunchpadSettingsFile";
    }

    public override string GetValue()
    {
        return settingsFileName;
    }
}
