/*
 * Settable identifier and version pair, which Product implements.
 */
namespace QuaviTiaI.Licensing
{
    public interface IProduct
    {
        string Identifier { get; set; }
        string Version { get; set; }
    }
}
