/*
 * Request for payroll users, optionally filtered by Username, that also carries an Initialisation
 * flag.
 */
using MediatR;

namespace QuaviTia.Payroll.Application.PayrollUser
{
    public class GetPayrollUserRequest : IRequest<GetPayrollUserResponse>
    {
        public string Username { get; set; }
        public bool Initialisation { get; set; }
    }
}
