/*
 * Fetches a page of starters synchronously, optionally given an existing Result, and sets one
 * starter's status from an EssStarterStatusRequestDto.
 */
using System.Collections.Generic;
using QuaviTia.Services.WebServices.Interfaces.Dto;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Common.Interfaces;
using QuaviTia.Services.WebServices.Interfaces.Enums;

namespace QuaviTia.Services.WebServices.Interfaces
{
    public interface IEssStarterOperations
    {
        Result<List<EssStarterDto>> GetStarters(EssGetStartersRequest dataForRequest, Result<List<EssStarterDto>> result = null);
        IResult<EssResultType> UpdateStarter(EssStarterStatusRequestDto request);
    }
}
