/*
 * Adds the services in an EssEmploymentServiceDto to employees of a company, reporting the outcome
 * as EssResultType.
 */
using QuaviTia.Payroll.Common;
using QuaviTia.Services.WebServices.Interfaces.Dto;
using QuaviTia.Services.WebServices.Interfaces.Enums;

namespace QuaviTia.Services.WebServices.Interfaces
{
    public interface IEssEmploymentServiceOperations
    {
        IResult<EssResultType> AddServicesToEmployees(EssEmploymentServiceDto services, string companyId, string cloudIdToken);
    }
}
