/*
 * Holds the activity rows from GetAllActivityHandler. The constructor sets an empty list, so
 * Activities is not null after a failure.
 */
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Shared.Domain;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Shared.Application
{
    public class GetAllActivityResponse : BaseResponse
    {
        public GetAllActivityResponse()
        {
            Activities = new List<Activity>();
        }
        public IList<Activity> Activities
        {
            get; set;
        }
    }
}
