/*
 * Declares the ESS employment operations, each taking a bearer token and a company id. Get, insert
 * and update also come in async forms. The other calls check, remove, or list employments, or add
 * and remove a service on one.
 */
using ESSClient.Model;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ExportDocuments.AppServices.Service.ESS.Interfaces
{
  public interface IEmploymentService
  {
    Task<IList<Employment>> GetEmploymentsAsync(string bearerToken, string companyId);
    Task InsertEmploymentAsync(Employment employment, string bearerToken, string companyId);
    Task UpdateEmploymentAsync(Employment employment, string bearerToken, string companyId);

    IList<Employment> GetEmployments(string bearerToken, string companyId);
    bool DoesEmploymentExist(string employmentId, string bearerToken, string companyId);
    void InsertEmployment(Employment employment, string bearerToken, string companyId);
    void UpdateEmployment(Employment employment, string bearerToken, string companyId);
    void RemoveEmployment(Employment employment, string bearerToken, string companyId);
    /// <summary>
    /// The service type comes from the Employment model's ServicesEnum, so that type fixes which
    /// services can be added, removed or filtered on.
    /// </summary>
    void AddEmploymentService(Employment employment, string bearerToken, string companyId, Employment.ServicesEnum serviceToAdd);
    void RemoveEmploymentService(Employment employment, string bearerToken, string companyId, Employment.ServicesEnum serviceToRemove);
    IList<Employment> GetServiceEmployments(string bearerToken, string companyId, Employment.ServicesEnum essServices);
  }
}
