/*
 * Registers the "LaunchFPSViewer" key, whose value is always an empty string; other behaviour is
 * inherited.
 */
using lanbeLix;
using System.ComponentModel.Composition;
using lanbeLix.Interfaces;

[Export(typeof(IClientHandler))]
public class LaunchFPSViewerHandler : ClientHandler
{
    public override string GetName()
    {
        return "LaunchFPSViewer";
    }

    public override string GetValue()
    {
        return string.Empty;
    }
}
