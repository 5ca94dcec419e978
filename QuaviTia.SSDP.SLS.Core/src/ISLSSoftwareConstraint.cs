/*
 * A named constraint value together with an enforcement level string.
 */
namespace QuaviTia.SSDP.SLS.Core
{
   public interface ISLSSoftwareConstraint
    {
        string Name { get; set; }
        string Value { get; set; }
        string EnforcementLevel { get; set; }
    }
}
