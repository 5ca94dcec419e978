/*
 * Declares a data proxy whose only call loads the company.
 */
using SDK.DomainServices.Interfaces;

namespace GARRADEX.DomainServices
{
  public interface INHSServicesDataProxy : IDataProxy
  {
    Company GetCompany();
  }
}
