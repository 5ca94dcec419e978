/*
 * A module data object: a Name plus Properties and Constraints lists that are created empty on
 * first read, so callers can add to them without checking for null.
 */
using System.Collections.Generic;

namespace QuaviTia.SSDP.SLS.Core
{
    public class SLSModule : ISLSModule
    {
        private List<ISLSProperty> _properties;
        private List<ISLSSoftwareConstraint> _constraints;

        public SLSModule()
        {
        }

        public string Name { get; set; }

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
                _properties = value; ;
            }
        }

        public List<ISLSSoftwareConstraint> Constraints
        {
            get
            {
                // Assigning null to Constraints is allowed; the next read replaces it with a new
                // empty list.
                if (_constraints == null)
                    _constraints = new List<ISLSSoftwareConstraint>();

                return _constraints;
            }
            set
            {
                _constraints = value;
            }
        }
    }
}
