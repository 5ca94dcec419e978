/*
 * Maps OnlineReportsEmployee to the manage-employees DTO, taking Uuid from Id and choosing the
 * email address through EmailAddressResolver.
 */
using AutoMapper;
using QuaviTia.Payroll.Employees.HR.Domain;

namespace QuaviTia.Payroll.Employees.HR.Presentation
{
    public class ManageEmployeesProfile : Profile
    {
        public ManageEmployeesProfile()
        {
            CreateMap<OnlineReportsEmployee, EmployeeToManageForOnlineDocumentsDTO>()
                .ForMember(
                    c => c.Uuid,
                    opt =>
                    {
                        opt.MapFrom(sg => sg.Id);
                    })
                .ForMember(
                    c => c.EmailAddress,
                    opt => opt.MapFrom<EmailAddressResolver>())
                .ReverseMap();
        }
    }

    public class EmailAddressResolver : IValueResolver<OnlineReportsEmployee, EmployeeToManageForOnlineDocumentsDTO, string>
    {
        public string Resolve(OnlineReportsEmployee source, EmployeeToManageForOnlineDocumentsDTO destination, string member,
            ResolutionContext context)
        {
            // Returns the employee's own email only when they are not registered and have no
            // online-documents address. For example, an unregistered employee with an empty
            // address gives EmailAddress, while a registered employee with a null address gives
            // null.
            return source.RegisteredForOnlineDocuments == false && !(source.OnlineDocumentsEmailAddress?.Length > 0)
                   ? source.EmailAddress
                   : source.OnlineDocumentsEmailAddress;
        }
    }
}
