using System.Linq;

namespace QuaviTia.SSDP.SLS.Core
{
    /// <summary>
    /// Interface contract implemented by the service.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    public interface ISubscriptionLicensingService
    {
        /// <summary>
        /// Gets the requested subscription licence for the given customer
        /// </summary>
        ISLSSoftwareLicenceResponse GetSoftwareLicence(CustomerDescriptor customerDescriptor, SoftwareDescriptor softwareDescriptor);

        /// <summary>
        /// Gets the complete entitlement for the given customer
        /// </summary>
        ISLSEntitlementResponse GetEntitlementForCustomer(CustomerDescriptor customerDescriptor, SoftwareDescriptor softwareDescriptor);

        /// <summary>
        /// Gets the list of known installations for the given customer
        /// </summary>
        ISLSInstallationResponse GetInstallations(CustomerDescriptor customerDescriptor, SoftwareDescriptor softwareDescriptor);

        /// <summary>
        /// Replaces all currently-stored licensing information with the latest versions, 
        /// including entitlement and installations.
        /// </summary>
        ISLSResponse ForceRefresh(string customerID);
        /// <summary>
        /// Registers the currently-stored installation.
        /// </summary>
        ISLSResponse RegisterInstallation(CustomerDescriptor customerDescriptor, SoftwareDescriptor softwareDescriptor);
        /// <summary>
        /// Unregisters the currently-stored installation.
        /// </summary>
        ISLSResponse UnregisterInstallation(CustomerDescriptor customerDescriptor, SoftwareDescriptor softwareDescriptor);
        /// <summary>
        /// Notifies the service that licensing infringement(s) were detected such that the support as appropriate can be notified.
        /// </summary>
        ISLSResponse NotifyLicenceInfringement(ISLSSoftware softwareLicence, InfringementDescriptor infringementDescriptor);
        /// <summary>
        /// Creates a signed entitlement request for the given customer and software.
        /// </summary>
        ISLSResponse CreateEntitlementRequest(string fullTargetFileName, CustomerDescriptor customerDescriptor, SoftwareDescriptor softwareDescriptor);
        /// <summary>
        /// Imports a signed entitlement from the given full source file name.
        /// </summary>
        ISLSResponse ImportEntitlement(string fullSourceFileName);
    }

    /// <summary>
    /// Indicates the status of a service call result.
    /// </summary>
    public enum SLSResponseState
    {
        /// <summary>
        /// Members take implicit values 0, 1 and 2 in declaration order, so reordering or inserting
        /// a member changes the numbers any caller has stored or compared.
        /// </summary>
        Success,
        /// <summary>
        /// Sits between Success and Fail, so callers must not treat the result as a plain pass or
        /// fail flag.
        /// </summary>
        PartialSuccess,
        /// <summary>
        /// Fail is the last member; a new state added after it gets the next number and leaves the
        /// existing values unchanged.
        /// </summary>
        Fail
    }

    /// <summary>
    /// Creating services through this factory lets callers obtain a service without depending on a
    /// concrete implementation.
    /// </summary>
    public interface ISubscriptionLicensingServiceFactory
    {
        /// <summary>
        /// Each call receives its configuration explicitly, so the same factory can serve different
        /// configurations.
        /// </summary>
        ISubscriptionLicensingService GetSubscriptionLicensingService(ISLSConfig config); 
    }
}
