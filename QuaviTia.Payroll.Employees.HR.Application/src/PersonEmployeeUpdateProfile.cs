using AutoMapper;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Employees.HR.Domain;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    /// <summary>
    /// A person read from the HR service as an employee update (the classifier then sets its
    /// type), and the parts of a person an employee update can change in payroll (names, marital
    /// status, addresses, email addresses, telephone numbers, bank accounts), member for member.
    /// </summary>
    public class PersonEmployeeUpdateProfile : Profile
    {
        public PersonEmployeeUpdateProfile()
        {
            CreateMap<Person, EmployeeUpdate>();
            CreateMap<Person, UpdateablePerson>();
        }
    }
}
