/*
 * Uploads wage verification data for a company and reports the outcome as EssResultType.
 */
using QuaviTia.Payroll.Common;
using QuaviTia.Services.WebServices.Interfaces.Dto;
using QuaviTia.Services.WebServices.Interfaces.Enums;

namespace QuaviTia.Services.WebServices.Interfaces
{
    public interface IEssWageVerificationOperations
    {
        IResult<EssResultType> Upload(EssWageVerificationUploadRequest uploadDto);
    }
}
