/*
 * A plain name and value holder; both strings stay null until assigned.
 */
namespace QuaviTia.SSDP.SLS.Core
{
    public class SLSProperty : ISLSProperty
    {
        public SLSProperty()
        {
        }

        public string Name { get; set; }

        public string Value { get; set; }
    }
}
