/*
 * Maps each row of the historical payslip pension view onto HistoricalPensionDetails, carrying the
 * reference and the per-period and to-date pension and APC amounts across by name; a same-type map
 * copies the details object.
 */
#region using directives

using AutoMapper;
using QuaviTia.Payroll.ExportDocuments.Domain.Model;
using QuaviTia.Payroll.Persistence.Models;

#endregion

namespace QuaviTia.Payroll.ExportDocuments.Persistence.Profiles
{
    public class HistoricalPensionProfile: Profile
    {
        public HistoricalPensionProfile()
        {
            // Each explicit rule reads a source member of the same name, which AutoMapper's
            // convention would match anyway, so these lines list the fields without converting any
            // value.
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

            // Copies one HistoricalPensionDetails onto another, member by member.
            CreateMap<HistoricalPensionDetails, HistoricalPensionDetails>();
        }
    }
}
