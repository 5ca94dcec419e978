/*
 * A data object for one installation record. Only Properties is created lazily; the strings stay
 * null and RegisteredDate stays DateTime.MinValue until assigned.
 */
using System;
using System.Collections.Generic;

namespace QuaviTia.SSDP.SLS.Core
{
    public class SLSSoftwareInstallation : ISLSSoftwareInstallation
    {
        private List<ISLSProperty> _properties;

        public SLSSoftwareInstallation()
        {
        }

        public string CustomerIdentifier { get; set; }
        public string SoftwareID { get; set; }
        public string SoftwareSerialNumber { get; set; }
        public string SoftwareVersion { get; set; }
        public string HardwareSignature { get; set; }
        public DateTime RegisteredDate { get; set; }

        public List<ISLSProperty> Properties
        {
            get
            {
                // Created on demand, so Properties never returns null, even after a null
                // assignment, and callers can add to it without a check.
                if (_properties == null)
                    _properties = new List<ISLSProperty>();

                return _properties;
            }
            set
            {
                _properties = value;
            }
        }
    }
}
