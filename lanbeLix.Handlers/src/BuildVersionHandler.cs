using lanbeLix;
using lanbeLix.Interfaces;
using System.ComponentModel.Composition;
using System.Xml.Serialization;
using TelvaRel;

[Export(typeof(IClientHandler))]
public class BuildVersionHandler : ClientHandler
{
    public override string GetName()
    {
        return "BuildVersion";
    }

    /// <summary>
    /// The build number of the payroll program's file version.
    /// </summary>
    public override string GetValue()
    {
        return System.Diagnostics.Process.GetCurrentProcess().MainModule.FileVersionInfo.FileBuildPart.ToString();
    }
}
