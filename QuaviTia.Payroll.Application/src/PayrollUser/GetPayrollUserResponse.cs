/*
 * Response holding the users found; Users starts as an empty list, so it stays non-null unless a
 * caller assigns null.
 */
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Application.PayrollUser
{
    public class GetPayrollUserResponse : BaseResponse
    {
        public GetPayrollUserResponse()
        {
            Users = new List<User>();
        }

        public IList<User> Users { get; set; }
    }
}
