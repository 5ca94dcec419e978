using lanbeLix;
using lanbeLix.Interfaces;
using System.ComponentModel.Composition;
using System.Xml.Serialization;
using TelvaRel;

[Export(typeof(IClientHandler))]
public class CanRunWordHandler : ClientHandler
{
    public CanRunWordHandler() : base()
    {
    }

    public override string GetName()
    {
        return "CanRunWord";
    }

    /// <summary>
    /// "True" when Word is installed: its automation class is registered.
    /// </summary>
    public override string GetValue()
    {
        return (System.Type.GetTypeFromProgID("Word.Application") != null).ToString();
    }
}
