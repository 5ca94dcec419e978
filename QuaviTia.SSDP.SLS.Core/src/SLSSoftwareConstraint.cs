/*
 * A plain holder for a constraint's name, value and enforcement level, all strings that default to
 * null.
 */
namespace QuaviTia.SSDP.SLS.Core
{
    public class SLSSoftwareConstraint : ISLSSoftwareConstraint
    {
        public SLSSoftwareConstraint()
        {
        }

        public string Name { get; set; }
        public string Value { get; set; }
        public string EnforcementLevel { get; set; }
   }
}
