/*
 * Builds an AutoMapper map that turns a stored employee record into the employee details used by
 * wage verification. The map draws on the record's personal, document-hosting, department and
 * cost-centre rows. AutoMapper runs this constructor when the profile is added to a mapper
 * configuration, so the map is ready before any mapping call.
 */
using AutoMapper;
using QuaviTia.Payroll.Persistence.Helpers;
using QuaviTia.Payroll.Persistence.Models;
using QuaviTia.Payroll.WageVerification.Domain;

namespace QuaviTia.Payroll.WageVerification.Infrastructure.Persistence
{
    public class WageVerificationRegisterEmployeeProfile : Profile
    {
        /// <summary>
        /// AutoMapper expects maps to be declared in a profile's constructor. Each ForMember pairs
        /// a destination member with the source expression that fills it.
        /// </summary>
        public WageVerificationRegisterEmployeeProfile()
        {
            // Email takes the document-hosting login and falls back to the personal email address
            // only when the login is null. Department reference and name become null when no
            // department row is attached, rather than reading through a missing object.
            // Cost-centre name is guarded the same way. Before they are set, Country passes the
            // stored code text through ISOCountryCodeHelper and NiNumber passes through
            // StripTemporaryNiNumber. Id comes from Uuid, RtiPayrollId from PayrollId and
            // PayFrequency from PaymentPeriod.
            CreateMap<SgtblEmployeeDetails, ServiceEmployeeDetails>()
                .ForMember(o => o.Id, s => s.MapFrom(x => x.Uuid))
                .ForMember(o => o.Firstname, s => s.MapFrom(x => x.SgtblEmployeePersonal.Forename))
                .ForMember(o => o.Surname, s => s.MapFrom(x => x.SgtblEmployeePersonal.Surname))
                .ForMember(o => o.RtiPayrollId, s => s.MapFrom(x => x.PayrollId))
                .ForMember(o => o.Reference, s => s.MapFrom(x => x.Reference))
                .ForMember(o => o.NiNumber, s => s.MapFrom(x => x.SgtblEmployeePersonal.Ninumber.StripTemporaryNiNumber()))
                .ForMember(o => o.Email, s => s.MapFrom(x => x.SgtblEmployeeDocumentHosting.Login ?? x.SgtblEmployeePersonal.EmailAddress))
                .ForMember(o => o.Director, s => s.MapFrom(x => (int?)x.SgtblEmployeePersonal.DirectorStatus != 0))
                .ForMember(o => o.DeptRef, s => s.MapFrom(x => x.SgtblEmployeePersonal.SgtblDepartment != null ? x.SgtblEmployeePersonal.SgtblDepartment.DepartmentReference : null))
                .ForMember(o => o.DeptName, s => s.MapFrom(x => x.SgtblEmployeePersonal.SgtblDepartment != null ? x.SgtblEmployeePersonal.SgtblDepartment.DepartmentName : null))
                .ForMember(o => o.CostCentreRef, s => s.MapFrom(x => x.SgtblEmployeePersonal.CostCentreReference))
                .ForMember(o => o.CostCentreRef, s => s.MapFrom(x => x.SgtblEmployeePersonal.SgtblCostCentre != null ? x.SgtblEmployeePersonal.SgtblCostCentre.Ccreference : null))
                .ForMember(o => o.CostCentreName, s => s.MapFrom(x => x.SgtblEmployeePersonal.SgtblCostCentre != null ? x.SgtblEmployeePersonal.SgtblCostCentre.Ccname : null))
                .ForMember(o => o.EmploymentStartDate, s => s.MapFrom(x => x.SgtblEmployeePersonal.WorkStartDate))
                .ForMember(o => o.EmploymentEndDate, s => s.MapFrom(x => x.SgtblEmployeePersonal.WorkEndDate))
                .ForMember(o => o.WorksNumber, s => s.MapFrom(x => x.SgtblEmployeePersonal.WorksNumber))
                .ForMember(o => o.DateOfBirth, s => s.MapFrom(x => x.SgtblEmployeePersonal.DateOfBirth))
                .ForMember(o => o.Telephone, s => s.MapFrom(x => x.SgtblEmployeePersonal.Telephone))
                .ForMember(o => o.Country, s => s.MapFrom(x => ISOCountryCodeHelper.GetCountryCodeFromString(x.SgtblEmployeePersonal.CountryCode)))
                .ForMember(o => o.WvOptIn, s => s.MapFrom(x => x.SgtblEmployeeDocumentHosting.WageVerificationStatus))
                .ForMember(o => o.Postcode, s => s.MapFrom(x => x.SgtblEmployeePersonal.Postcode))
                .ForMember(o => o.PayFrequency, s => s.MapFrom(x => x.PaymentPeriod));
        }
    }
}
