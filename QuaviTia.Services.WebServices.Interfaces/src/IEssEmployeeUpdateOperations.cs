/*
 * Fetches a page of employee updates described by EssGetEmployeeUpdatesRequest and sets one
 * update's status; unlike the starter and leaver operations, both calls return Tasks.
 */
using System.Collections.Generic;
using QuaviTia.Services.WebServices.Interfaces.Dto;
using System.Threading.Tasks;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Common.Interfaces;
using QuaviTia.Services.WebServices.Interfaces.Enums;

namespace QuaviTia.Services.WebServices.Interfaces
{
    public interface IEssEmployeeUpdateOperations
    {
        Task<IResult<List<EssEmployeeUpdateDto>>> GetEmployeeUpdates(EssGetEmployeeUpdatesRequest request, Result<List<EssEmployeeUpdateDto>> result = null);
        Task<IResult<EssResultType>> UpdateEmployee(EssEmployeeUpdateStatusRequest request);
    }
}
