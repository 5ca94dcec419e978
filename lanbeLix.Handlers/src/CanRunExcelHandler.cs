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

    public override string GetName()
    {
        return "CanRunExcel";
    }

    /// <summary>
    /// "True" when Excel is installed: its automation class is registered.
    /// </summary>
    public override string GetValue()
    {
        return (System.Type.GetTypeFromProgID("Excel.Application") != null).ToString();
    }
}
