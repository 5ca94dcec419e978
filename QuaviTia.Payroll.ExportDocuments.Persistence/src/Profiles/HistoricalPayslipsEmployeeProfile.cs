/*
 * AutoMapper configuration that flattens an employee details row, with its personal, department
 * and cost-centre records, into the historical payslip employee model, plus a same-type map for
 * copying that model.
 */
using System;
using AutoMapper;
using QuaviTia.Payroll.ExportDocuments.Domain.Model;
using QuaviTia.Payroll.Persistence.Models;
using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.ExportDocuments.Persistence.Profiles
{
    internal class HistoricalPayslipsEmployeeProfile : Profile
    {
        public HistoricalPayslipsEmployeeProfile()
        {
            CreateMap<SgtblEmployeeDetails, HistoricalPayslipsEmployeeDetails>()
                .ForMember(c => c.Id, opt => opt.MapFrom(sg => Guid.Parse(sg.Uuid)))
                .ForMember(c => c.Reference, opt => opt.MapFrom(sg => sg.Reference))
                .ForMember(c => c.WorksNumber, opt => opt.MapFrom(sg => sg.SgtblEmployeePersonal.WorksNumber))
                .ForMember(c => c.PaymentFrequency, opt => opt.MapFrom(sg => EnumHelper.GetValueFromDescription<EmployeePaymentPeriod>(sg.PaymentPeriod)))
                .ForMember(c => c.Forename, opt => opt.MapFrom(sg => sg.SgtblEmployeePersonal.Forename))
                .ForMember(c => c.Surname, opt => opt.MapFrom(sg => sg.SgtblEmployeePersonal.Surname))
                .ForMember(c => c.WorkEndDate, opt => opt.MapFrom(sg => sg.SgtblEmployeePersonal.WorkEndDate))
                .ForMember(c => c.PayStatus, opt => opt.MapFrom(sg => (PayStatus)(sg.SgtblEmployeePersonal.PayStatus ?? 0)))
                .ForMember(c => c.Department, opt => opt.MapFrom(sg => sg.SgtblEmployeePersonal.SgtblDepartment.DepartmentName))
                .ForMember(c => c.CostCentre, opt => opt.MapFrom(sg => sg.SgtblEmployeePersonal.SgtblCostCentre.Ccname));

            // Identity map that copies members by matching name.
            CreateMap<HistoricalPayslipsEmployeeDetails, HistoricalPayslipsEmployeeDetails>();
        }
    }
}
