/*
 * A mutable entitlement data object. Reading Properties or Software never returns null, because
 * each getter creates an empty list whenever its backing field is null, including after a caller
 * assigns null. The setters store the caller's list reference, so changes made through either
 * reference show up in both.
 */
using System;
using System.Collections.Generic;

namespace QuaviTia.SSDP.SLS.Core
{
    public class SLSEntitlement : ISLSEntitlement
    {
        private List<ISLSSoftware> _software;
        private List<ISLSProperty> _properties;

        public SLSEntitlement()
        {
        }

        public string CustomerIdentifier { get; set; }
        public string HardwareSignature { get; set; }
        /// <summary>
        /// Both dates hold DateTime.MinValue until set, and nothing here checks that ExpiryDate
        /// comes after IssuedDate.
        /// </summary>
        public DateTime IssuedDate { get; set; }
        public DateTime ExpiryDate { get; set; }
        public List<ISLSProperty> Properties
        {
            get
            {
                if (_properties == null)
                    _properties = new List<ISLSProperty>();

                return _properties;
            }
            set
            {
                _properties = value;
            }
        }
        public List<ISLSSoftware> Software
        {
            get
            {
                if (_software == null)
                    _software = new List<ISLSSoftware>();

                return _software;
            }
            set
            {
                _software = value;
            }
        }
    }
}
