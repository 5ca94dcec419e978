using MediatR;

using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Shared.Application;

using System.Collections.Generic;

namespace QuaviTia.Payroll.Shared.Presentation
{
    public interface IPayrollUserController : IBaseController
    {
        /// <summary>
        /// Can specify username to get an individual user, ommit to get all users.
        /// </summary>
        /// <param name="username"></param>
        /// <returns></returns>
        IResult<IList<IPayrollUser>> Get(string username = null);
    }
}
