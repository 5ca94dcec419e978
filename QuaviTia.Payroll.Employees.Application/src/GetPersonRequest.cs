/*
 * MediatR request carrying the Person whose import watermark is wanted.
 */
using MediatR;
using QuaviTia.Payroll.Domain.Core.Model;

namespace QuaviTia.Payroll.Employees.Application
{
    public class GetPersonRequest : IRequest<GetPersonResponse>
    {
        public Person Person { get; set; }
    }
}
