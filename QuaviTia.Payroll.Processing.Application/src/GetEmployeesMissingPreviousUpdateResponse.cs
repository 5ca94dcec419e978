/*
 * Holds employees judged to have missed their last period, next to the success flag and messages
 * from BaseResponse; Data starts empty.
 */
using System.Collections.Generic;
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Processing.Domain;

namespace QuaviTia.Payroll.Processing.Application
{
    public class GetEmployeesMissingPreviousUpdateResponse : BaseResponse
    {
        public GetEmployeesMissingPreviousUpdateResponse()
        {
            Data = new List<PayRunEmployee>();
        }

        public List<PayRunEmployee> Data { get; set; }
    }
}
