/*
 * Declares conversions from Ess DTOs into ESSClient request models for companies.
 */
using AutoMapper;
using QuaviTia.Services.WebServices.Helpers;
using QuaviTia.Services.WebServices.Interfaces.Dto;
using ESSClient.Model;
using QuaviTia.Payroll.Domain.Core.Model.Types;

namespace QuaviTia.Services.WebServices
{
    public interface ICompanyRequestCreator
    {
        CreateCompanyRequest GetCreateCompanyRequest(EssCompanyDto company);
        /// <summary>
        /// Builds one registration request from the whole services DTO rather than one request per
        /// service.
        /// </summary>
        CompanyRegisterServicesRequest GetRegisterServicesRequest(EssRegisterServicesDto serviceRequests);
    }
}
