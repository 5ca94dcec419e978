/*
 * A data object for one licensed software item. Each of the four list properties (constraints,
 * properties, nested software and modules) creates an empty list on first read or after null is
 * assigned, so reading them never returns null. NestedSoftware holds further ISLSSoftware items,
 * so one item can be the root of a tree.
 */
using System;
using System.Collections.Generic;

namespace QuaviTia.SSDP.SLS.Core
{
    public class SLSSoftware : ISLSSoftware
    {
        private List<ISLSSoftwareConstraint> _constraints;
        private List<ISLSProperty> _properties;
        private List<ISLSSoftware> _nestedSoftware;
        private List<ISLSModule> _modules;

        public SLSSoftware()
        {
        }

        public string SoftwareSerialNumber { get; set; }
        public string SoftwareID { get; set; }
        public string SoftwareVersion { get; set; }
        /// <summary>
        /// The DateTime properties default to DateTime.MinValue and InstallationCount to 0 when
        /// unset. Nothing here checks that ValidFrom comes before ValidTo.
        /// </summary>
        public DateTime ValidFrom { get; set; }
        public DateTime ValidTo { get; set; }
        public string CustomerIdentifier { get; set; }
        public int InstallationCount{ get; set; }
        public DateTime EntitlementExpiry{ get; set; }

        public List<ISLSSoftwareConstraint> SoftwareConstraints
        {
            get
            {
                // Lazy creation means a caller can call Add on SoftwareConstraints straight after
                // construction.
                if (_constraints == null)
                    _constraints = new List<ISLSSoftwareConstraint>();

                return _constraints;
            }
            set
            {
                // The setter keeps the caller's list reference, so changes made through either
                // reference show up in both. The same holds for the other three list setters.
                _constraints = value;
            }
        }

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

        public List<ISLSSoftware> NestedSoftware
        {
            get
            {
                if (_nestedSoftware == null)
                    _nestedSoftware = new List<ISLSSoftware>();

                return _nestedSoftware;
            }
            set
            {
                _nestedSoftware = value;
            }
        }

        public List<ISLSModule> Modules
        {
            get
            {
                if (_modules == null)
                    _modules = new List<ISLSModule>();

                return _modules;
            }
            set
            {
                _modules = value;
            }
        }
    }
}
