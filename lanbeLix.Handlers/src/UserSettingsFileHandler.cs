/*
 * Reports a fixed relative settings path of three backslash-separated parts under the
 * "UserSettingsFile" key; no base folder is added here.
 */
using lanbeLix;
using System.ComponentModel.Composition;
using lanbeLix.Interfaces;

[Export(typeof(IClientHandler))]
public class UserSettingsFileHandler : ClientHandler
{
    private static string settingsFileName = "sage\\payroll\\usersettings.xml";

    public override string GetName()
    {
        return "UserSettingsFile";
    }

    public override string GetValue()
    {
        return settingsFileName;
    }
}
