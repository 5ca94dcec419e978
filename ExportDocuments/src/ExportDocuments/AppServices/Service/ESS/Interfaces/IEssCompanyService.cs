/*
 * Declares the company-level ESS calls: create a company from a DTO, read it or test that it
 * exists, and register one or several EssServices, with a flag to suppress email.
 */
using ExportDocuments.AppServices.Interfaces;
using ExportDocuments.AppServices.Interfaces.DTOs;
using System.Collections.Generic;

namespace ExportDocuments.AppServices.Service.ESS.Interfaces {

  internal interface IEssCompanyService {

    void CreateCompany(CreateCompanyDto dto, string bearerToken, string companyId);

    EssCompany GetEssCompany(string bearerToken, string companyId);

    bool DoesCompanyExist(string bearerToken, string companyId);

    void RegisterService(string bearerToken, string companyId, EssServices service, bool suppressEmail);

    void RegisterServices(string bearerToken, string companyId, ICollection<EssServices> services, bool suppressEmail);
  }
}
