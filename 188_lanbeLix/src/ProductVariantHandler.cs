using lanbeLix;
using System.ComponentModel.Composition;
using lanbeLix.Interfaces;

[Export(typeof(IClientHandler))]
public class ProductVariantHandler : ClientHandler
{
    public override string GetName()
    {
        // Callers find this handler by this exact string.
        return "ProductVariant";
    }
}
