/*
 * AutoMapper profile that turns rows of the online payslips view into PayslipsFullDetails domain
 * objects and lets those objects be copied onto one another. The view's text fields are converted
 * along the way.
 */
#region using

using System;
using AutoMapper;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Employees.HR.Domain;
using QuaviTia.Payroll.Persistence.Models;

#endregion

namespace QuaviTia.Payroll.Employees.HR.Persistence.Profiles
{
    /// <summary>
    ///     Online payslips profile
    /// </summary>
    /// <seealso cref="AutoMapper.Profile" />
    public class OnlinePayslipsProfile : Profile
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="OnlinePayslipsProfile" /> class.
        /// </summary>
        public OnlinePayslipsProfile()
        {
            // Id comes from Guid.Parse of the view's text Uuid, which throws for null or non-GUID
            // text, so such a row fails to map. Payment period and method are looked up by
            // EnumHelper from their stored description strings, and the other members are copied
            // as they are.
            CreateMap<ViewOnlinePayslips, PayslipsFullDetails>()
                .ForMember(c => c.Id, opt => opt.MapFrom(sg => Guid.Parse(sg.Uuid)))
                .ForMember(c => c.PayslipUUID, opt => opt.MapFrom(sg => sg.PayslipUUID))
                .ForMember(c => c.Reference, opt => opt.MapFrom(sg => sg.Reference))
                .ForMember(c => c.PaymentPeriod, opt => opt.MapFrom(sg => QuaviTia.Payroll.Common.EnumHelper.GetValueFromDescription<QuaviTia.Payroll.Common.EmployeePaymentPeriod>(sg.PaymentPeriod)))
                .ForMember(c => c.PaymentMethod, opt => opt.MapFrom(sg => QuaviTia.Payroll.Common.EnumHelper.GetValueFromDescription<QuaviTia.Payroll.Common.EmployeePaymentMethod>(sg.PaymentMethod)))
                .ForMember(c => c.Forename, opt => opt.MapFrom(sg => sg.Forename))
                .ForMember(c => c.Surname, opt => opt.MapFrom(sg => sg.Surname))
                .ForMember(c => c.TotalGross, opt => opt.MapFrom(sg => sg.TotalGross))
                .ForMember(c => c.RndNetPay, opt => opt.MapFrom(sg => sg.RndNetPay));

            // A same-type map lets Map copy one PayslipsFullDetails into a new or existing
            // instance of that type.
            CreateMap<PayslipsFullDetails, PayslipsFullDetails>();
        }
    }
}
