using System.Collections.Generic;
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Domain.Core.Model;

namespace QuaviTia.Payroll.Employees.Application
{
    /// <summary>
    /// Get People response
    /// </summary>
    public class GetPeopleResponse : BaseResponse
    {
        public GetPeopleResponse()
        {
            // People starts as an empty list, so a failed or empty result still enumerates safely,
            // unless a caller replaces it with null through the public setter.
            People = new List<Domain.Core.Model.Person>();
        }

        /// <summary>
        /// People returned from execution of request
        /// </summary>
        public IList<Domain.Core.Model.Person> People { get; set; }
    }
}
