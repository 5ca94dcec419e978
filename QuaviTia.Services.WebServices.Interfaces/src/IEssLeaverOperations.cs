/*
 * Fetches a page of leavers synchronously, returning a concrete Result rather than IResult, and
 * sets one leaver's status from an EssLeaverStatusRequest.
 */
using System.Collections.Generic;
using QuaviTia.Services.WebServices.Interfaces.Dto;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Common.Interfaces;
using QuaviTia.Services.WebServices.Interfaces.Enums;

namespace QuaviTia.Services.WebServices.Interfaces
{
    public interface IEssLeaverOperations
    {
        Result<List<EssLeaverDto>> GetLeavers(EssGetLeaversRequest dataForRequest, Result<List<EssLeaverDto>> result = null);
        IResult<EssResultType> UpdateLeaver(EssLeaverStatusRequest leaverDto);
    }
}
