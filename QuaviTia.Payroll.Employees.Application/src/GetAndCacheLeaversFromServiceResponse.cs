/*
 * Response holding a list of EssLeaverDto items, which only this assembly can replace.
 */
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Services.WebServices.Interfaces.Dto;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Employees.Application
{
    public class GetAndCacheLeaversFromServiceResponse : BaseResponse
    {
        public GetAndCacheLeaversFromServiceResponse()
        {
            // Starts as an empty list rather than null, so callers can enumerate it without
            // filling it first.
            Leavers = new List<EssLeaverDto>();
        }

        public IList<EssLeaverDto> Leavers { get; internal set; }
    }
}
