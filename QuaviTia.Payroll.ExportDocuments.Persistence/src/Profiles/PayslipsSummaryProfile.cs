/*
 * Configures AutoMapper to build payslip summaries from employee-details records, including pay
 * totals from the linked pay-values record. It also adds a reverse map that restores only the
 * record's Uuid. A same-type map copies summaries.
 */
using AutoMapper;
using QuaviTia.Payroll.ExportDocuments.Domain.Model;
using QuaviTia.Payroll.Persistence.Models;
using System;
using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.ExportDocuments.Persistence.Profiles
{
    public class PayslipsSummaryProfile : Profile
    {
        public PayslipsSummaryProfile()
        {
            CreateMap<SgtblEmployeeDetails, PayslipsSummaryDetails>()
                .ForMember(c => c.Id, opt => opt.MapFrom(sg => Guid.Parse(sg.Uuid)))
                .ForMember(c => c.Reference, opt => opt.MapFrom(sg => sg.Reference))
                .ForMember(c => c.PaymentFrequency, opt => opt.MapFrom(sg => EnumHelper.GetValueFromDescription<EmployeePaymentPeriod>(sg.PaymentPeriod)))
                .ForMember(c => c.RegisteredForOnlineDocuments, opt => opt.MapFrom(sg => sg.SgtblEmployeeDocumentHosting.Upload))
                .ForMember(c => c.Forename, opt => opt.MapFrom(sg => sg.SgtblEmployeePersonal.Forename))
                .ForMember(c => c.Surname, opt => opt.MapFrom(sg => sg.SgtblEmployeePersonal.Surname))
                .ForMember(c => c.GrossPay, opt => opt.MapFrom(sg => sg.SgtblEmployeePayValues.TotalGross))
                .ForMember(c => c.NetPay, opt => opt.MapFrom(sg => sg.SgtblEmployeePayValues.RndNetPay))
                .ForMember(c => c.PayByNet, opt => opt.MapFrom(sg => sg.PayByNet))
                .ReverseMap()
                .ForMember(sg => sg.Uuid, opt => opt.MapFrom(c => c.Id.ToString("B").ToUpperInvariant()))
                .ForAllOtherMembers(opt => opt.Ignore());

            // Copies one PayslipsSummaryDetails onto another by matching member names.
            CreateMap<PayslipsSummaryDetails, PayslipsSummaryDetails>();
        }
    }
}
