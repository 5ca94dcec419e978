using lanbeLix;
using System.ComponentModel.Composition;
using lanbeLix.Interfaces;

[Export(typeof(IClientHandler))]
internal class WinHelpHandler : ClientHandler
{
    public override string GetName()
    {
        // The Handler suffix is part of the exported name.
        return "WinHelpHandler";
    }

    /// <summary>
    /// Opens the payroll program's help at the topic given; false when no help was shown.
    /// </summary>
    public override object Handle(string args)
    {
        return PayrollNative.ShowHelp(args) != 0;
    }
}
