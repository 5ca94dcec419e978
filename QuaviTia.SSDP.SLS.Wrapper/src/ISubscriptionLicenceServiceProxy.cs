/*
 * Declares the same seven operations, with the same signatures, as the SOAP 1.2 licence client, so
 * code can depend on this contract and not on the web client class.
 */
using QuaviTia.SSDP.SLS.Wrapper.QuaviTia.SubscriptionLicenceService;

namespace QuaviTia.SSDP.SLS.Wrapper
{
  /// <summary>
  /// The licence service operations, one request document in and one response document out.
  /// </summary>
  public interface ISubscriptionLicenceServiceProxy
  {
    /// <summary>
    /// The new session's id is in the response's SessionID.
    /// </summary>
    GetSessionIDResponse GetSessionID(GetSessionID getSessionID);

    /// <summary>
    /// The response document has no fields.
    /// </summary>
    CloseSessionResponse CloseSession(CloseSession closeSession);

    GetCustomerEntitlementResponse GetCustomerEntitlement(GetCustomerEntitlement getCustomerEntitlement);

    RegisterSoftwareInstallationResponse RegisterSoftwareInstallation(RegisterSoftwareInstallation registerSoftwareInstallation);

    UnregisterSoftwareInstallationResponse UnregisterSoftwareInstallation(UnregisterSoftwareInstallation unregisterSoftwareInstallation);

    GetSoftwareInstallationsResponse GetSoftwareInstallations(GetSoftwareInstallations getSoftwareInstallations);

    NotifyLicenceInfringementResponse NotifyLicenceInfringement(NotifyLicenceInfringement notifyLicenceInfringement);
  }
}
