/*
 * Settable bag of SLS licensing strings such as serial number, activation key, software ID and
 * company ID; each starts as null.
 */
namespace QuaviTiaI.Licensing
{
    public class SLSParameters
    {
        public string SerialNumber { get; set; }
        public string ActivationKey { get; set; }
        public string AccountNumber { get; set; }
        public string SoftwareID { get; set; }
        public string VersionString { get; set; }
        public string LicenceType { get; set; }
        public string CompanyID { get; set; }
    }
}
