/*
 * Registers a company and the services it takes up, each returning an EssResultType outcome;
 * RegisterServices takes the token before companyId.
 */
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Common.Interfaces;
using QuaviTia.Services.WebServices.Interfaces.Dto;
using QuaviTia.Services.WebServices.Interfaces.Enums;

namespace QuaviTia.Services.WebServices.Interfaces
{
    public interface IEssCoreOperations
    {
        IResult<EssResultType> RegisterCompany(EssCompanyDto company, string token);
        IResult<EssResultType> RegisterServices(EssRegisterServicesDto registerServices, string token, string companyId);
    }
}
