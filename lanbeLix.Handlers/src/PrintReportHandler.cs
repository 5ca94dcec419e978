/*
 * Handles "PrintReport" by passing the incoming name to HandleImpl and returning whatever that
 * produces.
 */
using lanbeLix;
using System.ComponentModel.Composition;
using lanbeLix.Interfaces;

[Export(typeof(IClientHandler))]
public partial class PrintReportHandler : ClientHandler
{
    public override string GetName()
    {
        return "PrintReport";
    }

    public override object Handle(string name)
    {
        return this.HandleImpl(name);
    }
}
