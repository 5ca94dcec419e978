using lanbeLix;
using System.ComponentModel.Composition;
using lanbeLix.Interfaces;

[Export(typeof(IClientHandler))]
public class ShowZeroValuesOnPayslipsHandler : ClientHandler
{
    public override string GetName()
    {
        // The string is the lookup key. Keep it unchanged.
        return "ShowZeroValuesOnPayslips";
    }
}
