using System.Collections.Generic;
using System.Linq;

namespace QuaviTia.SSDP.SLS.Core
{
    /// <summary>
    /// The type of a software repository instance, which provides access
    /// to a repository of signed documents used for software licensing protection, and 
    /// to persisted entitlements and installations.
    /// The repository can be asked to refresh the entitlements and installations  
    /// using a registrar that talks to a remote server.
    /// </summary>
    internal interface ISoftwareRepository
    {
        /// <summary>
        /// Creates the entitlement and installations if they don't exist, or updates the existing ones otherwise.
        /// </summary>
        bool CreateOrRefreshSignedDocuments(CustomerDescriptor customerDescriptor, SoftwareDescriptor softwareDescriptor, out List<Error> errors);
        /// <summary>
        /// Replaces the persisted installations with the latest, as provided by the registration server.
        /// </summary>
        bool CreateOrRefreshInstallations(string customerID, out Error error, bool forceRefresh = false);
        /// <summary>
        /// Replaces the persisted entitlement with the latest, as provided by the registration server.
        /// </summary>
        bool CreateEntitlement(CustomerDescriptor customerDescriptor, SoftwareDescriptor softwareDescriptor, out Error error);
        /// <summary>
        /// Validates the persisted entitlement and installations with the given customer ID.
        /// The validation checks the signed digest for tampering, and checks that the hardware is a valid match
        /// for the enrolled installation, which asserts authorised use of the software licence.
        /// Separate methods can be called to selectively validate entitlement or installations.
        /// </summary>
        bool ValidateSignedDocuments(string customerID, out ISLSEntitlement entitlement, out List<ISLSSoftwareInstallation> installations, out Error error);
        /// <summary>
        /// Validates only the entitlement.
        /// Separate methods can be called to selectively validate entitlement or installations.
        /// </summary>
        bool ValidateEntitlement(string customerID, out ISLSEntitlement entitlement, out Error error);
        /// <summary>
        /// Validates only the installations.
        /// Separate methods can be called to selectively validate entitlement or installations.
        /// </summary>
        bool ValidateInstallations(string customerID, out List<ISLSSoftwareInstallation> installations, out Error error);
        /// <summary>
        /// If there is now a matching installation, update the repository accordingly.
        /// </summary>
        bool RegisterMissingHardware(CustomerDescriptor customerDescriptor, SoftwareDescriptor softwareDescriptor, ref ISLSEntitlement entitlement, ref List<ISLSSoftwareInstallation> installations, out Error error);
        /// <summary>
        /// Selects the licences in the active entitlement that match the given software descriptor.
        /// </summary>
        bool SelectMatchingLicences(ISLSEntitlement entitlement, SoftwareDescriptor softwareDescriptor, out List<ISLSSoftware> software, out Error error);
        /// <summary>
        /// Selects the installations of the active entitlement that match the given software Descriptor.
        /// </summary>
        bool SelectMatchingInstallations(string customerID, SoftwareDescriptor softwareDescriptor, out List<ISLSSoftwareInstallation> installations, out Error error);

        /// <summary>
        /// Triggers the registrar to get the latest entitlement and installations
        /// from the remote registration server and updates the repository accordingly.
        /// </summary>
        bool ForceRefresh(string customerID, out Error error);

        /// <summary>
        /// Creates a signed entitlement request for the given customer and software.
        /// </summary>
        bool CreateEntitlementRequest(string fullTargetFileName, CustomerDescriptor customerDescriptor, SoftwareDescriptor softwareDescriptor, out Error error);
        /// <summary>
        /// Imports a signed entitlement from the given full source file name.
        /// </summary>
        bool ImportEntitlement(string fullSourceFileName, out Error error);
    }
}
