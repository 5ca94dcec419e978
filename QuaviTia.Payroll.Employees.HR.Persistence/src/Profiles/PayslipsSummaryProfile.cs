/*
 * Registers AutoMapper maps between the employee details entity and the payslip summary model,
 * reading identity, names and pay frequency like the P60 profile, plus gross pay, rounded net pay
 * and the pay-by-net flag. The pay figures come from the related pay values row. Going back to the
 * entity, only the identifier is copied. AutoMapper builds the maps once, when the profile's
 * constructor runs during configuration.
 */
using AutoMapper;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Employees.HR.Domain;
using System;
using System.Linq.Expressions;

namespace QuaviTia.Payroll.Employees.HR.Persistence.Profiles
{
  /// <summary>
  /// Nothing here holds state; the maps exist only inside the MapperConfiguration that loads this
  /// profile.
  /// </summary>
  public class PayslipsSummaryProfile : Profile
  {
    /// <summary>
    /// All maps are declared in this one constructor, which AutoMapper calls when the profile is
    /// added.
    /// </summary>
    public PayslipsSummaryProfile()
    {
      // Forward, Id comes from Guid.Parse(Uuid), so Uuid must be valid GUID text, and
      // PaymentPeriod text becomes the enum through EnumHelper.GetValueFromDescription. GrossPay
      // reads TotalGross and NetPay reads RndNetPay from SgtblEmployeePayValues; these, Upload and
      // PayByNet are nullable on the entity but not on the summary. Reverse, Uuid is written as
      // Id.ToString("B") uppercased, the braced form Guid.Parse accepts, and every other entity
      // member is ignored, so pay values and names are never written back through this map.
      this.CreateMap<QuaviTia.Payroll.Persistence.Models.SgtblEmployeeDetails, PayslipsSummaryDetails>().ForMember<Guid>((Expression<Func<PayslipsSummaryDetails, Guid>>) (c => c.Id), (Action<IMemberConfigurationExpression<QuaviTia.Payroll.Persistence.Models.SgtblEmployeeDetails, PayslipsSummaryDetails, Guid>>) (opt => opt.MapFrom<Guid>((Expression<Func<QuaviTia.Payroll.Persistence.Models.SgtblEmployeeDetails, Guid>>) (sg => Guid.Parse(sg.Uuid))))).ForMember<int>((Expression<Func<PayslipsSummaryDetails, int>>) (c => c.Reference), (Action<IMemberConfigurationExpression<QuaviTia.Payroll.Persistence.Models.SgtblEmployeeDetails, PayslipsSummaryDetails, int>>) (opt => opt.MapFrom<int>((Expression<Func<QuaviTia.Payroll.Persistence.Models.SgtblEmployeeDetails, int>>) (sg => sg.Reference)))).ForMember<EmployeePaymentPeriod>((Expression<Func<PayslipsSummaryDetails, EmployeePaymentPeriod>>) (c => c.PaymentFrequency), (Action<IMemberConfigurationExpression<QuaviTia.Payroll.Persistence.Models.SgtblEmployeeDetails, PayslipsSummaryDetails, EmployeePaymentPeriod>>) (opt => opt.MapFrom<EmployeePaymentPeriod>((Expression<Func<QuaviTia.Payroll.Persistence.Models.SgtblEmployeeDetails, EmployeePaymentPeriod>>) (sg => QuaviTia.Payroll.Common.EnumHelper.GetValueFromDescription<QuaviTia.Payroll.Common.EmployeePaymentPeriod>(sg.PaymentPeriod))))).ForMember<bool>((Expression<Func<PayslipsSummaryDetails, bool>>) (c => c.RegisteredForOnlineDocuments), (Action<IMemberConfigurationExpression<QuaviTia.Payroll.Persistence.Models.SgtblEmployeeDetails, PayslipsSummaryDetails, bool>>) (opt => opt.MapFrom<bool?>((Expression<Func<QuaviTia.Payroll.Persistence.Models.SgtblEmployeeDetails, bool?>>) (sg => sg.SgtblEmployeeDocumentHosting.Upload)))).ForMember<string>((Expression<Func<PayslipsSummaryDetails, string>>) (c => c.Forename), (Action<IMemberConfigurationExpression<QuaviTia.Payroll.Persistence.Models.SgtblEmployeeDetails, PayslipsSummaryDetails, string>>) (opt => opt.MapFrom<string>((Expression<Func<QuaviTia.Payroll.Persistence.Models.SgtblEmployeeDetails, string>>) (sg => sg.SgtblEmployeePersonal.Forename)))).ForMember<string>((Expression<Func<PayslipsSummaryDetails, string>>) (c => c.Surname), (Action<IMemberConfigurationExpression<QuaviTia.Payroll.Persistence.Models.SgtblEmployeeDetails, PayslipsSummaryDetails, string>>) (opt => opt.MapFrom<string>((Expression<Func<QuaviTia.Payroll.Persistence.Models.SgtblEmployeeDetails, string>>) (sg => sg.SgtblEmployeePersonal.Surname)))).ForMember<double>((Expression<Func<PayslipsSummaryDetails, double>>) (c => c.GrossPay), (Action<IMemberConfigurationExpression<QuaviTia.Payroll.Persistence.Models.SgtblEmployeeDetails, PayslipsSummaryDetails, double>>) (opt => opt.MapFrom<double?>((Expression<Func<QuaviTia.Payroll.Persistence.Models.SgtblEmployeeDetails, double?>>) (sg => sg.SgtblEmployeePayValues.TotalGross)))).ForMember<double>((Expression<Func<PayslipsSummaryDetails, double>>) (c => c.NetPay), (Action<IMemberConfigurationExpression<QuaviTia.Payroll.Persistence.Models.SgtblEmployeeDetails, PayslipsSummaryDetails, double>>) (opt => opt.MapFrom<double?>((Expression<Func<QuaviTia.Payroll.Persistence.Models.SgtblEmployeeDetails, double?>>) (sg => sg.SgtblEmployeePayValues.RndNetPay)))).ForMember<bool>((Expression<Func<PayslipsSummaryDetails, bool>>) (c => c.PayByNet), (Action<IMemberConfigurationExpression<QuaviTia.Payroll.Persistence.Models.SgtblEmployeeDetails, PayslipsSummaryDetails, bool>>) (opt => opt.MapFrom<bool?>((Expression<Func<QuaviTia.Payroll.Persistence.Models.SgtblEmployeeDetails, bool?>>) (sg => sg.PayByNet)))).ReverseMap().ForMember<string>((Expression<Func<QuaviTia.Payroll.Persistence.Models.SgtblEmployeeDetails, string>>) (sg => sg.Uuid), (Action<IMemberConfigurationExpression<PayslipsSummaryDetails, QuaviTia.Payroll.Persistence.Models.SgtblEmployeeDetails, string>>) (opt => opt.MapFrom<string>((Expression<Func<PayslipsSummaryDetails, string>>) (c => c.Id.ToString("B").ToUpperInvariant())))).ForAllOtherMembers((Action<IMemberConfigurationExpression<PayslipsSummaryDetails, QuaviTia.Payroll.Persistence.Models.SgtblEmployeeDetails, object>>) (opt => opt.Ignore()));
      // The self-map lets a payslip summary be copied onto another instance or cloned through the
      // mapper.
      this.CreateMap<PayslipsSummaryDetails, PayslipsSummaryDetails>();
    }
  }
}
