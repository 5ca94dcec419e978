/*
 * Licensing service stub that does no work: it ignores every argument, the action-style methods
 * return the single shared DesignTimeSLSResponse.Instance, and the entitlement, installation and
 * software licence queries return null. It keeps no state, so calls may come in any order and
 * repeat freely.
 */
using AECommon.DesignTime;
using QuaviTia.SSDP.SLS.Core;

namespace AE.UI.DesignTime
{
  public class DesignTimeSubscriptionLicensingService : ISubscriptionLicensingService
  {
    public ISLSResponse CreateEntitlementRequest(string fullTargetFileName, CustomerDescriptor customerDescriptor, SoftwareDescriptor softwareDescriptor)
    {
      return DesignTimeSLSResponse.Instance;
    }

    /// <summary>
    /// customerID is never checked, so null or empty values get the same shared response.
    /// </summary>
    public ISLSResponse ForceRefresh(string customerID)
    {
      return DesignTimeSLSResponse.Instance;
    }

    /// <summary>
    /// Callers must handle null here, as with the other two query methods below.
    /// </summary>
    public ISLSEntitlementResponse GetEntitlementForCustomer(CustomerDescriptor customerDescriptor, SoftwareDescriptor softwareDescriptor)
    {
      return null;
    }

    public ISLSInstallationResponse GetInstallations(CustomerDescriptor customerDescriptor, SoftwareDescriptor softwareDescriptor)
    {
      return null;
    }

    public ISLSSoftwareLicenceResponse GetSoftwareLicence(CustomerDescriptor customerDescriptor, SoftwareDescriptor softwareDescriptor)
    {
      return null;
    }

    public ISLSResponse ImportEntitlement(string fullSourceFileName)
    {
      return DesignTimeSLSResponse.Instance;
    }

    /// <summary>
    /// No infringement is recorded anywhere.
    /// </summary>
    public ISLSResponse NotifyLicenceInfringement(ISLSSoftware softwareLicence, InfringementDescriptor infringementDescriptor)
    {
      return DesignTimeSLSResponse.Instance;
    }

    public ISLSResponse RegisterInstallation(CustomerDescriptor customerDescriptor, SoftwareDescriptor softwareDescriptor)
    {
      return DesignTimeSLSResponse.Instance;
    }

    public ISLSResponse UnregisterInstallation(CustomerDescriptor customerDescriptor, SoftwareDescriptor softwareDescriptor)
    {
      return DesignTimeSLSResponse.Instance;
    }
  }
}
