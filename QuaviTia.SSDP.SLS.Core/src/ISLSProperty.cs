/*
 * A single pair of name and value strings.
 */
namespace QuaviTia.SSDP.SLS.Core
{
    public interface ISLSProperty
    {
        string Name { get; set; }
        string Value { get; set; }
    }
}
