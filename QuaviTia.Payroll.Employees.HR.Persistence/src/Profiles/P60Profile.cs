/*
 * Builds the AutoMapper maps that fill the online P60 model. The first map fills it from a stored
 * P60 data row, and the second fills its EmploymentId from an employee details row. Both maps
 * target the same destination type.
 */
using AutoMapper;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Domain.Logic.Helpers;
using QuaviTia.Payroll.Employees.HR.Domain;
using QuaviTia.Payroll.Persistence.Models;

namespace QuaviTia.Payroll.Employees.HR.Persistence.Profiles
{
    public class P60Profile : Profile
    {
        public P60Profile()
        {
            // Only the renamed or converted members are listed, and other members map by matching
            // names. The year's employment pay is passed through Rounding.RoundDecimal, so the
            // model carries the rounded figure rather than the raw one. AllowNull on PublishedOn
            // lets a null reach the destination as null.
            CreateMap<SgtblP60data, OnlineP60>()
                .ForMember(dest => dest.EmployeeForenames,
                    opt => opt.MapFrom(src => src.Forename1))
                .ForMember(dest => dest.EmployeeSurname,
                    opt => opt.MapFrom(src => src.Surname))
                .ForMember(dest => dest.PublishedOn,
                    opt => opt.AllowNull())
                .ForMember(dest => dest.TotalForYearEmploymentPay,
                    opt => opt.MapFrom(src => Rounding.RoundDecimal(src.TaxGrossTd)))
                .ForMember(dest => dest.YearEnd,
                    opt => opt.MapFrom(src => src.YearEnd))
                .ForMember(dest => dest.YearStart,
                    opt => opt.MapFrom(src => src.YearStart));

            // The employee's Uuid text becomes the EmploymentId. Any other OnlineP60 member whose
            // name matches a member of the details row is also filled by this map.
            CreateMap<SgtblEmployeeDetails, OnlineP60>()
                .ForMember(dest => dest.EmploymentId,
                    opt => opt.MapFrom(src => src.Uuid));
        }
    }
}
