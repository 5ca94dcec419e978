/*
 * Declares conversions from one Ess person DTO into ESSClient employment requests.
 */
using AutoMapper;
using QuaviTia.Services.WebServices.Helpers;
using QuaviTia.Services.WebServices.Interfaces.Dto;
using ESSClient.Model;
using QuaviTia.Payroll.Domain.Core.Model.Types;

namespace QuaviTia.Services.WebServices
{
    public interface IEmploymentRequestCreator
    {
        CreateEmploymentRequest GetCreateEmploymentRequest(EssPersonDto person);
        /// <summary>
        /// The same person DTO type also feeds the update request.
        /// </summary>
        UpdateEmploymentRequest GetUpdateEmploymentRequest(EssPersonDto person);
    }
}
