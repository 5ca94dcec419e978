/*
 * Declares reading and updating a company's ESS subscription, each in a synchronous and an async
 * form, keyed by bearer token and company id.
 */
using ExportDocuments.AppServices.Interfaces.DTOs;
using System.Threading.Tasks;

namespace ExportDocuments.AppServices.Service.ESS.Interfaces
{
  public interface ISubscriptionService
  {
    EssSubscription GetSubscription(string bearerToken, string companyId);
    Task<EssSubscription> GetSubscriptionAsync(string bearerToken, string companyId);

    void UpdateSubscription(string bearerToken, string companyId, UpdateSubscriptionDto updateSubscriptionDto);
    Task UpdateSubscriptionAsync(string bearerToken, string companyId, UpdateSubscriptionDto updateSubscriptionDto);
  }
}
