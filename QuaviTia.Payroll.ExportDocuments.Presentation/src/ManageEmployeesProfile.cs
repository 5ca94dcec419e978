/*
 * Maps OnlineReportsEmployee to the employee row DTO and back, taking Uuid from Id and deciding
 * EmailAddress through EmailAddressResolver; the remaining members map by AutoMapper's naming
 * conventions.
 */
using AutoMapper;
using QuaviTia.Payroll.ExportDocuments.Domain.Model;
using QuaviTia.Payroll.ExportDocuments.Presentation.Dto;

namespace QuaviTia.Payroll.ExportDocuments.Presentation
{
    public class ManageEmployeesProfile : Profile
    {
        public ManageEmployeesProfile()
        {
            CreateMap<OnlineReportsEmployee, EmployeeToManageForOnlineDocumentsDTO>()
                .ForMember(c => c.Uuid,
                    opt => opt.MapFrom(sg => sg.Id))
                .ForMember(c => c.EmailAddress, opt => opt.MapFrom<EmailAddressResolver>())
                .ReverseMap();
        }
    }
    
    public class EmailAddressResolver : IValueResolver<OnlineReportsEmployee, EmployeeToManageForOnlineDocumentsDTO, string>
    {
        public string Resolve(OnlineReportsEmployee source, EmployeeToManageForOnlineDocumentsDTO destination, string member,
            ResolutionContext context)
        {
            //dont unregister users to be imported who do not have online docs EA set
            if (source.RegisteredForOnlineDocuments == false && ((source.OnlineDocumentsEmailAddress?.Length) ?? 0) == 0)
                return source.EmailAddress;
            
            return source.OnlineDocumentsEmailAddress;
        }
    }
}
