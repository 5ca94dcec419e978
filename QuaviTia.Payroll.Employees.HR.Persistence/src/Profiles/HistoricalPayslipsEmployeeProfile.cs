/*
 * Turns employee detail rows and their linked personal, department and cost centre records into
 * the flat HistoricalPayslipsEmployeeDetails used for historical payslips. It also adds a
 * same-type map so an existing details object can be mapped onto another. AutoMapper runs the
 * constructor's maps when the profile is added to a configuration.
 */
using AutoMapper;
using QuaviTia.Payroll.Employees.HR.Domain;
using QuaviTia.Payroll.Persistence.Models;

namespace QuaviTia.Payroll.Employees.HR.Persistence.Profiles
{
    internal class HistoricalPayslipsEmployeeProfile : Profile
    {
        public HistoricalPayslipsEmployeeProfile()
        {
            CreateMap<SgtblEmployeeDetails, HistoricalPayslipsEmployeeDetails>()
                .ForMember(c => c.Id, opt => opt.MapFrom(sg => System.Guid.Parse(sg.Uuid)))
                .ForMember(c => c.Reference, opt => opt.MapFrom(sg => sg.Reference))
                .ForMember(c => c.WorksNumber, opt => opt.MapFrom(sg => sg.SgtblEmployeePersonal.WorksNumber))
                .ForMember(c => c.PaymentFrequency, opt => opt.MapFrom(src => QuaviTia.Payroll.Common.EnumHelper.GetValueFromDescription<QuaviTia.Payroll.Common.EmployeePaymentPeriod>(src.PaymentPeriod)))
                .ForMember(c => c.Forename, opt => opt.MapFrom(sg => sg.SgtblEmployeePersonal.Forename))
                .ForMember(c => c.Surname, opt => opt.MapFrom(sg => sg.SgtblEmployeePersonal.Surname))
                .ForMember(c => c.WorkEndDate, opt => opt.MapFrom(sg => sg.SgtblEmployeePersonal.WorkEndDate))
                .ForMember(c => c.PayStatus, opt => opt.MapFrom(src => src.SgtblEmployeePersonal.PayStatus))
                .ForMember(c => c.Department, opt => opt.MapFrom(sg => sg.SgtblEmployeePersonal.SgtblDepartment.DepartmentName))
                .ForMember(c => c.CostCentre, opt => opt.MapFrom(sg => sg.SgtblEmployeePersonal.SgtblCostCentre.Ccname));

            // This identity map lets one details instance be copied onto a new or existing
            // instance through the mapper.
            CreateMap<HistoricalPayslipsEmployeeDetails, HistoricalPayslipsEmployeeDetails>();
        }
    }
}
