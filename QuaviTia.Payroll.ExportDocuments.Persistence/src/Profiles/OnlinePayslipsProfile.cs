/*
 * Maps rows of the online payslips view to payslip detail objects with AutoMapper, converting text
 * fields into a Guid and enum values. A second, same-type map lets one detail object be mapped
 * onto another.
 */
using AutoMapper;
using CalbeTro.Payroll.Business.Reporting;
using QuaviTia.Payroll.ExportDocuments.Domain.Model;
using QuaviTia.Payroll.Persistence.Models;
using System;
using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.ExportDocuments.Persistence.Profiles
{
    public class OnlinePayslipsProfile : Profile
    {
        public OnlinePayslipsProfile()
        {
            CreateMap<ViewOnlinePayslips, PayslipsFullDetails>()
                .ForMember(c => c.Id, opt => opt.MapFrom(sg => Guid.Parse(sg.Uuid)))
                .ForMember(c => c.PayslipUUID, opt => opt.MapFrom(sg => sg.PayslipUUID))
                .ForMember(c => c.Reference, opt => opt.MapFrom(sg => sg.Reference))
                .ForMember(c => c.PaymentPeriod, opt => opt.MapFrom(sg => EnumHelper.GetValueFromDescription<EmployeePaymentPeriod>(sg.PaymentPeriod)))
                .ForMember(c => c.PaymentMethod, opt => opt.MapFrom(sg => EnumHelper.GetValueFromDescription<EmployeePaymentMethod>(sg.PaymentMethod)))
                .ForMember(c => c.Forename, opt => opt.MapFrom(sg => sg.Forename))
                .ForMember(c => c.Surname, opt => opt.MapFrom(sg => sg.Surname))
                .ForMember(c => c.TotalGross, opt => opt.MapFrom(sg => sg.TotalGross))
                .ForMember(c => c.RndNetPay, opt => opt.MapFrom(sg => sg.RndNetPay));

            // This identity map is what allows copying one PayslipsFullDetails into another.
            CreateMap<PayslipsFullDetails, PayslipsFullDetails>();
        }
    }
}
