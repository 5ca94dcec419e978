/*
 * Response holding starters from the web service; the constructor starts Starters as an empty
 * list.
 */
using System.Collections.Generic;
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Services.WebServices.Interfaces.Dto;

namespace QuaviTia.Payroll.Employees.Application
{
	public class GetStartersFromServiceResponse : BaseResponse
    {
        public GetStartersFromServiceResponse()
        {
            Starters = new List<EssStarterDto>();
        }

        public IList<EssStarterDto> Starters { get; internal set; }
    }
}
