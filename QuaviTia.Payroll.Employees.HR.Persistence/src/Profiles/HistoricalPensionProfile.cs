/*
 * Maps rows of the historical pension view to HistoricalPensionDetails, carrying the per-period
 * pension and APC amounts and the TD amounts. It also adds a same-type map so a details object can
 * be copied through the mapper.
 */
using AutoMapper;
using QuaviTia.Payroll.Employees.HR.Domain;
using QuaviTia.Payroll.Persistence.Models;

namespace QuaviTia.Payroll.Employees.HR.Persistence.Profiles
{
    public class HistoricalPensionProfile : Profile
    {
        public HistoricalPensionProfile()
        {
            CreateMap<ViewOnlinePayslipsHistoricalPensionData, HistoricalPensionDetails>()
                .ForMember(c => c.Reference, opt => opt.MapFrom(sg => sg.Reference))
                .ForMember(c => c.PensionIncPerPeriod, opt => opt.MapFrom(sg => sg.PensionIncPerPeriod))
                .ForMember(c => c.EmployerPensionPerPeriod, opt => opt.MapFrom(sg => sg.EmployerPensionPerPeriod))
                .ForMember(c => c.EmployeePensionAPCPerPeriod, opt => opt.MapFrom(sg => sg.EmployeePensionAPCPerPeriod))
                .ForMember(c => c.EmployerPensionAPCPerPeriod, opt => opt.MapFrom(sg => sg.EmployerPensionAPCPerPeriod))
                .ForMember(c => c.EmployerPensionTD, opt => opt.MapFrom(sg => sg.EmployerPensionTD))
                .ForMember(c => c.EmployeePensionTD, opt => opt.MapFrom(sg => sg.EmployeePensionTD))
                .ForMember(c => c.EmployerAPCTD, opt => opt.MapFrom(sg => sg.EmployerAPCTD))
                .ForMember(c => c.EmployeeAPCTD, opt => opt.MapFrom(sg => sg.EmployeeAPCTD));


            // Unlike the payslip maps, nothing here parses an Id, so no conversion can fail in
            // this profile.
            CreateMap<HistoricalPensionDetails, HistoricalPensionDetails>();

        }
    }
}
