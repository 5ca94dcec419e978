using System.Linq;

namespace QuaviTia.SSDP.SLS.Core
{
    /// <summary>
    /// The contract implemented by classes that wish to provide access 
    /// to a software registration service, such as the SSDP licence-registration-server (LISS). 
    /// All methods return false if they fail, and output an Error message describing the failure.
    /// </summary>
    internal interface ISoftwareRegistrar
    {
        /// <summary>
        /// Test whether the internet can be accessed.
        /// </summary>
        bool IsInternetConnectionAvailable();

        /// <summary>
        /// Describes the customer and software that will be used to access the target service.
        /// This must be called before invoking any other methods on this interface.
        /// </summary>
        void InitialiseSession(CustomerDescriptor customerDescriptor, SoftwareDescriptor softwareDescriptor);
        /// <summary>
        /// This should be invoked once the session with the licensing server has been completed.
        /// </summary>
        void CloseSession();

        /// <summary>
        /// Requests the active entitlement for the customer with the specified descriptor.
        /// The result will be the serialised XML content of the entitlement from the server,
        /// which should be validated and turned into an instance of ISLSEntitlement for use by the client.
        /// </summary>
        bool GetEntitlement(out string entitlementContent, out Error error);
        /// <summary>
        /// Requests the active installations for the customer with the specified descriptor.
        /// These can only be obtained once the software has been registered (on the same hardware), ie full activation.
        /// The result will be the serialised XML content of the installations from the server,
        /// which should be validated and turned into instances of ISLSSoftwareInstallation for use by the client.
        /// </summary>
        bool GetInstallations(out string installationsContent, out Error error);
        /// <summary>
        /// Notifies the server that a new installation of the specified software licence has been performed 
        /// on the calling machine. After this is successful, getting installations should work.
        /// </summary>
        bool RegisterInstallation(ISLSSoftware softwareLicence, out Error error);
        /// <summary>
        /// Notifies the server that the specified software licence has been unregistered 
        /// from the calling machine. This should be invoked when the software is uninstalled / removed.
        /// </summary>
        bool UnregisterInstallation(ISLSSoftware softwareLicence, out Error error);
        /// <summary>
        /// Notifies the server that a licence infringement has been detected, and the given software 
        /// should be notified to the appropriate contacts.
        /// </summary>
        bool NotifyLicenceInfringement(ISLSSoftware softwareLicence, InfringementDescriptor infringementDescriptor, out Error error);
    }
}
