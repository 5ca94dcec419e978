/*
 * Plain holder of the ILicensingArguments inputs whose parameterless constructor sets nothing, so
 * callers assign each property after creating it.
 */
using System;

namespace QuaviTiaI.Licensing.Model
{
    public class LicensingArguments : ILicensingArguments
    {
        public LicensingArguments()
        {
        }

        public string AccountNumber { get; set; }
        public string SerialNumber { get; set; }
        public string CompanyId { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string CompanyDataPath { get; set; }
        public IntPtr ParentWindow { get; set; }
    }
}
