/*
 * Presents the licence service operations as plain parameters and out values instead of request
 * and response documents. A caller opens a session with GetSessionID, passes the session id it
 * gets to the other calls, and ends it with CloseSession. Every method reports success by its
 * return value and fills error when it returns false.
 */
using System;
using QuaviTia.SSDP.SLS.Core;

namespace QuaviTia.SSDP.SLS.Wrapper
{
  /// <summary>
  /// The licence service calls as the licensing SDK makes them: each answers true on success, or
  /// false with the service's fault as an Error.
  /// </summary>
  public interface ISubscriptionLicenceServiceWrapper
  {
    /// <summary>
    /// additionalInfo maps to the AdditionalInfo list of the GetSessionID document; sessionID is
    /// only meaningful when this returns true.
    /// </summary>
    bool GetSessionID(string locale, string sourceID, string sourceVersion, string customerIdentifier,
                      string softwareSerialNumber, QuaviTia.SubscriptionLicenceService.Property[] additionalInfo,
                      out string sessionID, out Error error);

    bool CloseSession(string sessionID, out Error error);

    /// <summary>
    /// entitlement receives the entitlement text for the given hardware signature within the
    /// session.
    /// </summary>
    bool GetCustomerEntitlement(string sessionID, string installationHardwareSignature,
                                QuaviTia.SubscriptionLicenceService.Property[] properties,
                                out string entitlement, out Error error);

    /// <summary>
    /// Registers one installation, identified by serial number, product, version and hardware
    /// signature.
    /// </summary>
    bool RegisterSoftwareInstallation(string sessionID, DateTime registrationDate, string softwareSerialNumber,
                                      string softwareProductIdentifier, string softwareVersionNumber,
                                      string installationHardwareSignature,
                                      QuaviTia.SubscriptionLicenceService.Property[] properties, out Error error);

    /// <summary>
    /// Here the hardware is named hardwareID, where registration calls it
    /// installationHardwareSignature.
    /// </summary>
    bool UnregisterSoftwareInstallation(string sessionID, string softwareSerialNumber, string softwareProductIdentifier,
                                        string softwareVersionNumber, string hardwareID,
                                        QuaviTia.SubscriptionLicenceService.Property[] properties, out Error error);

    /// <summary>
    /// softwareInstallations receives the installations listed for that serial number, product and
    /// version.
    /// </summary>
    bool GetSoftwareInstallations(string sessionID, string softwareSerialNumber, string softwareProductIdentifier,
                                  string softwareVersionNumber, out string softwareInstallations, out Error error);

    /// <summary>
    /// Reports an infringement code and details for one installation; nothing comes back but
    /// success or error.
    /// </summary>
    bool NotifyLicenceInfringement(string sessionID, string softwareSerialNumber, string softwareProductIdentifier,
                                   string softwareVersionNumber, string hardwareID, string infringementCode,
                                   string infringementDetails, QuaviTia.SubscriptionLicenceService.Property[] properties,
                                   out Error error);
  }
}
