using lanbeLix;
using lanbeLix.Interfaces;
using System.ComponentModel.Composition;
using System.Xml.Serialization;
using TelvaRel;

[Export(typeof(IClientHandler))]
public class CanRunExcelHandler : ClientHandler
{
    public CanRunExcelHandler() : base()
    {
    }

    /// <summary>
    /// Only the name is overridden here; value and handling come from ClientHandler.
    /// </summary>
    public override string GetName()
    {
        return "CanRunExcel";
    }
}
