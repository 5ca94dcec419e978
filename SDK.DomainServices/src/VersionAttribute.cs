using System;

namespace SDK.DomainServices
{
    /// <summary>
    /// Versions an action class
    /// </summary>
    public class VersionAttribute : Attribute
    {
        /// <summary>
        /// The default of 1 is always replaced by the constructor argument. There is no range
        /// check, so zero or negative versions are kept as given.
        /// </summary>
        private int _version = 1;

        /// <summary>
        /// Represents a client application compatibility designation for the action in relation to the server
        /// </summary>
        public int Version
        {
            get => _version;
            set => _version = value;
        }

        /// <summary>
        /// creates an instance of VersionAttribute
        /// </summary>
        /// <param name="version">sets the client compatibility version</param>
        public VersionAttribute(int version)
        {
            _version = version;
        }
    }
}
