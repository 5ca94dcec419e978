/*
 * Defines AutoMapper configuration that turns an employee details entity, with its personal,
 * department, cost centre and document hosting rows, into a P60 summary model, plus a narrow
 * reverse map back to the entity. AutoMapper finds the profile by its type and runs the
 * constructor once to register the maps. The forward map draws names and organisation fields from
 * related rows. The reverse map carries only the identifier back.
 */
using AutoMapper;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Employees.HR.Domain;
using System;
using System.Linq.Expressions;

namespace QuaviTia.Payroll.Employees.HR.Persistence.Profiles
{
  /// <summary>
  /// A Profile subclass only registers maps in its constructor; callers go through an IMapper built
  /// from the configuration, not through this class.
  /// </summary>
  public class P60SummaryProfile : Profile
  {
    public P60SummaryProfile()
    {
      // Forward, Id needs Uuid to hold text Guid.Parse accepts, and the stored PaymentPeriod text
      // is turned into the enum by EnumHelper.GetValueFromDescription. The nested chains such as
      // SgtblEmployeePersonal.SgtblDepartment.DepartmentName are expression MapFroms, which
      // AutoMapper null-checks, so a missing related row gives null instead of throwing. Reverse,
      // only Uuid is written, as Id in "B" format uppercased, e.g. a braced 38-character GUID
      // string, which Guid.Parse reads back. Every other entity member is ignored, so mapping a
      // summary onto a loaded entity leaves its other columns as they were.
      this.CreateMap<QuaviTia.Payroll.Persistence.Models.SgtblEmployeeDetails, P60SummaryDetails>().ForMember<Guid>((Expression<Func<P60SummaryDetails, Guid>>) (c => c.Id), (Action<IMemberConfigurationExpression<QuaviTia.Payroll.Persistence.Models.SgtblEmployeeDetails, P60SummaryDetails, Guid>>) (opt => opt.MapFrom<Guid>((Expression<Func<QuaviTia.Payroll.Persistence.Models.SgtblEmployeeDetails, Guid>>) (sg => Guid.Parse(sg.Uuid))))).ForMember<int>((Expression<Func<P60SummaryDetails, int>>) (c => c.Reference), (Action<IMemberConfigurationExpression<QuaviTia.Payroll.Persistence.Models.SgtblEmployeeDetails, P60SummaryDetails, int>>) (opt => opt.MapFrom<int>((Expression<Func<QuaviTia.Payroll.Persistence.Models.SgtblEmployeeDetails, int>>) (sg => sg.Reference)))).ForMember<string>((Expression<Func<P60SummaryDetails, string>>) (c => c.WorksNumber), (Action<IMemberConfigurationExpression<QuaviTia.Payroll.Persistence.Models.SgtblEmployeeDetails, P60SummaryDetails, string>>) (opt => opt.MapFrom<string>((Expression<Func<QuaviTia.Payroll.Persistence.Models.SgtblEmployeeDetails, string>>) (sg => sg.SgtblEmployeePersonal.WorksNumber)))).ForMember<EmployeePaymentPeriod>((Expression<Func<P60SummaryDetails, EmployeePaymentPeriod>>) (c => c.PaymentFrequency), (Action<IMemberConfigurationExpression<QuaviTia.Payroll.Persistence.Models.SgtblEmployeeDetails, P60SummaryDetails, EmployeePaymentPeriod>>) (opt => opt.MapFrom<EmployeePaymentPeriod>((Expression<Func<QuaviTia.Payroll.Persistence.Models.SgtblEmployeeDetails, EmployeePaymentPeriod>>) (sg => QuaviTia.Payroll.Common.EnumHelper.GetValueFromDescription<QuaviTia.Payroll.Common.EmployeePaymentPeriod>(sg.PaymentPeriod))))).ForMember<bool>((Expression<Func<P60SummaryDetails, bool>>) (c => c.RegisteredForOnlineDocuments), (Action<IMemberConfigurationExpression<QuaviTia.Payroll.Persistence.Models.SgtblEmployeeDetails, P60SummaryDetails, bool>>) (opt => opt.MapFrom<bool?>((Expression<Func<QuaviTia.Payroll.Persistence.Models.SgtblEmployeeDetails, bool?>>) (sg => sg.SgtblEmployeeDocumentHosting.Upload)))).ForMember<string>((Expression<Func<P60SummaryDetails, string>>) (c => c.Forename), (Action<IMemberConfigurationExpression<QuaviTia.Payroll.Persistence.Models.SgtblEmployeeDetails, P60SummaryDetails, string>>) (opt => opt.MapFrom<string>((Expression<Func<QuaviTia.Payroll.Persistence.Models.SgtblEmployeeDetails, string>>) (sg => sg.SgtblEmployeePersonal.Forename)))).ForMember<string>((Expression<Func<P60SummaryDetails, string>>) (c => c.Surname), (Action<IMemberConfigurationExpression<QuaviTia.Payroll.Persistence.Models.SgtblEmployeeDetails, P60SummaryDetails, string>>) (opt => opt.MapFrom<string>((Expression<Func<QuaviTia.Payroll.Persistence.Models.SgtblEmployeeDetails, string>>) (sg => sg.SgtblEmployeePersonal.Surname)))).ForMember<string>((Expression<Func<P60SummaryDetails, string>>) (c => c.Department), (Action<IMemberConfigurationExpression<QuaviTia.Payroll.Persistence.Models.SgtblEmployeeDetails, P60SummaryDetails, string>>) (opt => opt.MapFrom<string>((Expression<Func<QuaviTia.Payroll.Persistence.Models.SgtblEmployeeDetails, string>>) (sg => sg.SgtblEmployeePersonal.SgtblDepartment.DepartmentName)))).ForMember<string>((Expression<Func<P60SummaryDetails, string>>) (c => c.CostCentre), (Action<IMemberConfigurationExpression<QuaviTia.Payroll.Persistence.Models.SgtblEmployeeDetails, P60SummaryDetails, string>>) (opt => opt.MapFrom<string>((Expression<Func<QuaviTia.Payroll.Persistence.Models.SgtblEmployeeDetails, string>>) (sg => sg.SgtblEmployeePersonal.SgtblCostCentre.Ccname)))).ReverseMap().ForMember<string>((Expression<Func<QuaviTia.Payroll.Persistence.Models.SgtblEmployeeDetails, string>>) (sg => sg.Uuid), (Action<IMemberConfigurationExpression<P60SummaryDetails, QuaviTia.Payroll.Persistence.Models.SgtblEmployeeDetails, string>>) (opt => opt.MapFrom<string>((Expression<Func<P60SummaryDetails, string>>) (c => c.Id.ToString("B").ToUpperInvariant())))).ForAllOtherMembers((Action<IMemberConfigurationExpression<P60SummaryDetails, QuaviTia.Payroll.Persistence.Models.SgtblEmployeeDetails, object>>) (opt => opt.Ignore()));
      // The same-type map lets the mapper copy one P60 summary onto another instance, or clone it,
      // by matching property names.
      this.CreateMap<P60SummaryDetails, P60SummaryDetails>();
    }
  }
}
