/*
 * Defines AutoMapper mappings between the employee-details persistence record and the P60 summary
 * model. The forward map pulls fields from the record and from its linked personal, department,
 * cost-centre and document-hosting records. The reverse map writes back only the identifier.
 */
using AutoMapper;
using QuaviTia.Payroll.ExportDocuments.Domain.Model;
using QuaviTia.Payroll.Persistence.Models;
using System;
using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.ExportDocuments.Persistence.Profiles
{
    public class P60SummaryProfile : Profile
    {
        public P60SummaryProfile()
        {
            CreateMap<SgtblEmployeeDetails, P60SummaryDetails>()
                .ForMember(c => c.Id, opt => opt.MapFrom(sg => Guid.Parse(sg.Uuid)))
                .ForMember(c => c.Reference, opt => opt.MapFrom(sg => sg.Reference))
                .ForMember(c => c.WorksNumber, opt => opt.MapFrom(sg => sg.SgtblEmployeePersonal.WorksNumber))
                .ForMember(c => c.PaymentFrequency, opt => opt.MapFrom(sg => EnumHelper.GetValueFromDescription<EmployeePaymentPeriod>(sg.PaymentPeriod)))
                .ForMember(c => c.RegisteredForOnlineDocuments, opt => opt.MapFrom(sg => sg.SgtblEmployeeDocumentHosting.Upload))
                .ForMember(c => c.Forename, opt => opt.MapFrom(sg => sg.SgtblEmployeePersonal.Forename))
                .ForMember(c => c.Surname, opt => opt.MapFrom(sg => sg.SgtblEmployeePersonal.Surname))
                .ForMember(c => c.Department, opt => opt.MapFrom(sg => sg.SgtblEmployeePersonal.SgtblDepartment.DepartmentName))
                .ForMember(c => c.CostCentre, opt => opt.MapFrom(sg => sg.SgtblEmployeePersonal.SgtblCostCentre.Ccname))
                .ReverseMap()
                .ForMember(sg => sg.Uuid, opt => opt.MapFrom(c => c.Id.ToString("B").ToUpperInvariant()))
                .ForAllOtherMembers(opt => opt.Ignore());

            // A same-type map lets one P60SummaryDetails be copied onto another instance, member
            // by member by name.
            CreateMap<P60SummaryDetails, P60SummaryDetails>();
        }
    }
}
