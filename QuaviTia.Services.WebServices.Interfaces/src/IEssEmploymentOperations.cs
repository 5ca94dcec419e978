/*
 * Inserts or updates an employment from an EssPersonDto; both calls take the company id before the
 * token, the reverse of RegisterServices.
 */
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Common.Interfaces;
using QuaviTia.Services.WebServices.Interfaces.Dto;
using QuaviTia.Services.WebServices.Interfaces.Enums;

namespace QuaviTia.Services.WebServices.Interfaces
{
    public interface IEssEmploymentOperations
    {
        IResult<EssResultType> InsertEmployment(EssPersonDto person, string companyId, string cloudIdToken);
        IResult<EssResultType> UpdateEmployment(EssPersonDto person, string companyId, string cloudIdToken);
    }
}
