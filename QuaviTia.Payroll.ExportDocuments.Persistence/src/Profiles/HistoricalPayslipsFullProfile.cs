/*
 * Configures how rows of the historical online payslips view become full payslip details, parsing
 * the employee id and converting the period and method strings to enums; a same-type map allows
 * copying the result.
 */
#region using directives

using System;
using AutoMapper;
using QuaviTia.Payroll.ExportDocuments.Domain.Model;
using QuaviTia.Payroll.Persistence.Models;
using QuaviTia.Payroll.Common;

#endregion

namespace QuaviTia.Payroll.ExportDocuments.Persistence.Profiles
{
    internal class HistoricalPayslipsFullProfile : Profile
    {
        
        public HistoricalPayslipsFullProfile()
        {
            // Members not listed here are filled by AutoMapper's name matching; Id comes from
            // EmployeeUUID and throws if that string is not a valid GUID.
            CreateMap<ViewOnlinePayslipsHistorical, HistoricalPayslipsFullDetails>()
                .ForMember(c => c.Id, opt => opt.MapFrom(sg => Guid.Parse(sg.EmployeeUUID)))
                .ForMember(c => c.PayslipUUID, opt => opt.MapFrom(sg => sg.PayslipUUID))                
                .ForMember(c => c.Reference, opt => opt.MapFrom(sg => sg.Reference))
                .ForMember(c => c.PaymentPeriod, opt => opt.MapFrom(sg => EnumHelper.GetValueFromDescription<EmployeePaymentPeriod>(sg.PaymentPeriod)))
                .ForMember(c => c.PaymentMethod, opt => opt.MapFrom(sg => EnumHelper.GetValueFromDescription<EmployeePaymentMethod>(sg.PaymentMethod)));

            CreateMap<HistoricalPayslipsFullDetails, HistoricalPayslipsFullDetails>();
        }
    }
}
