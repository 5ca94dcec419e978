/*
 * Maps rows of the historical online payslips view to HistoricalPayslipsFullDetails, with a
 * same-type map for copying instances.
 */
using AutoMapper;
using QuaviTia.Payroll.Employees.HR.Domain;
using QuaviTia.Payroll.Persistence.Models;

namespace QuaviTia.Payroll.Employees.HR.Persistence.Profiles
{
    internal class HistoricalPayslipsFullProfile : Profile
    {
        public HistoricalPayslipsFullProfile()
        {
            CreateMap<ViewOnlinePayslipsHistorical, HistoricalPayslipsFullDetails>()
                .ForMember(c => c.Id, opt => opt.MapFrom(sg => System.Guid.Parse(sg.EmployeeUUID)))
                .ForMember(c => c.PayslipUUID, opt => opt.MapFrom(sg => sg.PayslipUUID))
                .ForMember(c => c.Reference, opt => opt.MapFrom(sg => sg.Reference))
                .ForMember(c => c.PaymentPeriod, opt => opt.MapFrom(src => src.PaymentPeriod))
                .ForMember(c => c.PaymentMethod, opt => opt.MapFrom(src => src.PaymentMethod));

            CreateMap<HistoricalPayslipsFullDetails, HistoricalPayslipsFullDetails>();
        }
    }
}
