/*
 * Configures AutoMapper conversions in both directions between the employee-details persistence
 * row and the Person domain model. The constructor registers both maps, and AutoMapper applies
 * them whenever a mapper built from this profile converts one type to the other. Converting a row
 * to a Person turns coded text flags such as "Y" into booleans and joins split name and
 * insurance-number fields. It also reads director status and sensitivity from the row's first
 * related employment. Converting a Person to a row relies on name matching apart from Sensitivity,
 * which is rebuilt from the starter id and the first employment.
 */
using AutoMapper;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Persistence.Models;
using System.Linq;

namespace QuaviTia.Payroll.Persistence.Profile
{
    /// <summary>
    /// Person profile uses to map Person domain model, Person-Employment with the persistence(Entity Framework) models.
    /// </summary>
    public partial class PersonProfile : AutoMapper.Profile
    {
        #region Constructor

        /// <summary>
        /// AutoMapper reads the maps a profile declares in its constructor when the profile is
        /// added to a mapper configuration, so both directions are registered here.
        /// </summary>
        public PersonProfile()
        {
            // Id, CreatedBy, CreatedDate and ModifiedBy are ignored, while ModifiedDate comes from
            // the row's Timestamp. MaritalStatus codes "1" to "5" become the same number; any
            // other code gives 999 if SpousesPensionScheme is set, else 6, so "9" with no scheme
            // gives 6. Middle names and the insurance number join their parts with single spaces,
            // so Forename2 "Ann", an empty Forename3 and Forename4 "Lee" give "Ann  Lee".
            // MaternityMatEndDate takes the later of MatEnd and MatEnd2. Each loan object is
            // created only when its start date has a value, otherwise null, and a missing
            // LeaveDate becomes a fixed early date.
            CreateMap<SgtblEmployeeDetails, Person>()
               .ForMember(f => f.Id, opt => opt.Ignore())
               .ForMember(f => f.CreatedBy, opt => opt.Ignore())
               .ForMember(f => f.CreatedDate, opt => opt.Ignore())
               .ForMember(f => f.ModifiedBy, opt => opt.Ignore())
               .ForMember(f => f.ModifiedDate,
               opt => opt.MapFrom(x => x.Timestamp))
               .ForMember(f => f.EmployeeId,
               opt => opt.MapFrom(x => x.EmployeeId))
               .ForMember(f => f.TitleId,
               opt => opt.MapFrom(x => x.Title))
               .ForMember(f => f.NameSuffix,
               opt => opt.MapFrom(x => x.Suffix))
               .ForMember(f => f.FirstName,
               opt => opt.MapFrom(x => x.Forename1))
               .ForMember(f => f.MiddleNames,
               opt => opt.MapFrom(x => x.Forename2 + " "
               + x.Forename3 + " " + x.Forename4))
               .ForMember(f => f.LastName,
               opt => opt.MapFrom(x => x.Surname))
               .ForMember(f => f.Gender,
               opt => opt.MapFrom(x => x.Sex))
               .ForMember(f => f.DateOfBirth,
               opt => opt.MapFrom(x => x.Dob))
               .ForMember(f => f.MaritalStatusId, opt => opt.MapFrom(x =>
               (x.MaritalStatus == "1" ? 1
               : x.MaritalStatus == "2" ? 2
               : x.MaritalStatus == "3" ? 3
               : x.MaritalStatus == "4" ? 4
               : x.MaritalStatus == "5" ? 5
               : x.SpousesPensionScheme != null ? 999
               : 6)))
               .ForMember(f => f.NationalInsuranceNumber,
               opt => opt.MapFrom(x => x.Nino1 + " "
               + x.Nino2 + " " + x.Nino3 + " "
               + x.Nino4))
               .ForMember(f => f.P45FormCode135_Received,
               opt => opt.MapFrom(x => x.P45FormCode135_Received == null ? false : x.P45FormCode135_Received == "Y" ? true : false))
               .ForMember(f => f.PreviousEmployment,
               opt => opt.MapFrom(x => x.PreviousEmployment == 0 ? false : true))
               .ForMember(f => f.TaxRef,
               opt => opt.MapFrom(x => x.PreviousTaxRef))
               .ForMember(f => f.MaternityMatEndDate, opt => opt.MapFrom(x => (x.MatEnd < x.MatEnd2) ? x.MatEnd2 : x.MatEnd))
               .ForMember(f => f.IsLoneParent, opt => opt.MapFrom(x => x.Loneparent == "M"))
               .ForMember(f => f.Disability, opt => opt.MapFrom(x => x.Disabled == "Y" ? true : false))
               .ForMember(f => f.HasCompanyCar, opt => opt.MapFrom(x => x.Cics == "Y" ? true : false))
               .ForMember(f => f.StudentLoan, opt =>
                    opt.MapFrom(ep => ep.SlrfromDate.HasValue == true ?
                    new StudentLoan()
                    {
                        StartDate = ep.SlrfromDate,
                        EndDate = ep.SlrtoDate,
                        Priority = ep.Slrpriority,
                        ProtectedEarnings = ep.SlrprotEarnings,
                        PlanTypes = ep.StudentLoanPlanType.HasValue ? (StudentLoanPlanType)ep.StudentLoanPlanType : StudentLoanPlanType.None
                    } : null))
                .ForMember(f => f.PostGraduateLoan, opt =>
                    opt.MapFrom(ep => ep.PglrfromDate.HasValue == true ?
                    new PostGraduateLoan()
                    {
                        StartDate = ep.PglrfromDate,
                        EndDate = ep.PglrtoDate,
                        Priority = (float)(ep.Pglrpriority ?? 0),
                        ProtectedEarnings = ep.PglrprotEarnings ?? 0.0
                    } : null))
               .ForMember(f => f.SpousesPensionScheme, opt => opt.Ignore())
               .ForMember(f => f.DirectorStatus,
               opt => opt.MapFrom(x => x.Employments.Count > 0 ?
                x.Employments.First().DirectorStatus : 0))
               .ForMember(f => f.UtilitesCode,
               opt => opt.MapFrom(x => x.Employments.Count > 0 ?
                x.Employments.First().DirectorStatus : 0))
               .ForMember(f => f.UtilitiesRate, opt => opt.MapFrom(x => x.UtilitiesRate.ToString("#0.00")))
               .ForMember(f => f.Sensitivity,
               opt => opt.MapFrom(x => x.Employments.Count > 0
                && x.Employments.First().Sensitivity != null ?
                x.Employments.First().Sensitivity : (short?)0))
               .ForMember(f => f.StarterId, opt => opt.MapFrom(x => x.StarterId == null ? System.Guid.Empty : x.StarterId))
               .ForMember(f => f.ReceivedTaxCertificateFromPreviousEmployer,
               opt => opt.Ignore())
               .ForMember(f => f.ReceivedOldEmployerTaxCertificate,
               opt => opt.Ignore())
               .ForMember(f => f.ScottishTaxStatus, opt => opt.MapFrom(x => x.ScottishTaxStatus))
               .ForMember(f => f.PtId, opt => opt.Ignore())
               .ForMember(f => f.I32emder, opt => opt.MapFrom(x => x.Hp1EmployerContVolCompany))
               .ForMember(f => f.FirstDayOfCivilianEmployment, opt => opt.MapFrom(x => x.FirstCivilianEmployment))
               .ForMember(f => f.Nicat, opt => opt.MapFrom(x => x.Nicat))
               .ForMember(f => f.NALS, opt => opt.MapFrom(x => x.Nals == "Y" ? true : false))
               .ForMember(f => f.Veteran,
                   opt => opt.Condition(x => x.Employments != null && x.Employments.Count > 0))
               .ForMember(f => f.Veteran,
                   opt => opt.MapFrom(ep => ep.Nicat == "V" ?
                    new Veteran()
                    {
                        Id = System.Guid.NewGuid(),
                        FirstDayOfCivilianEmployment = ep.FirstCivilianEmployment
                    } : null))
               .ForMember(f => f.Probationary , opt => opt.MapFrom(x => x.Chkfld01 == "4" ? true : false))
               .ForMember(f => f.P45FormCode135_Received, opt => 
                   opt.MapFrom(x => x.P45FormCode135_Received == "Y"? 
                            true : false))
               .ForMember(f => f.UtilitiesRate, 
               opt => opt.MapFrom(x => x.UtilitiesRate == null ? 0 : x.UtilitiesRate))
               .ForMember(f => f.LeaveDate, 
               opt => opt.MapFrom(x => x.LeaveDate == null ? new System.DateTime(1753,01,01) : x.LeaveDate));

            // The reverse map relies on AutoMapper's name matching for every member except
            // Sensitivity, which uses ForPath so that its condition and source expression are
            // configured together.
            CreateMap<Person, SgtblEmployeeDetails>()
               .ForPath(d => d.Sensitivity, opt =>
               {
                   // The condition stops the expression below from running when there are no
                   // employments, because that expression calls First() on the collection and
                   // First() throws on an empty sequence; when the condition is false, Sensitivity
                   // is not assigned.
                   opt.Condition(c => c.Source.Employments != null && c.Source.Employments.Count > 0);
                   // A Person with a non-empty StarterId gets 9 when its first employment's
                   // DirectorStatus is nonzero and 0 otherwise; without a StarterId, the first
                   // employment's own Sensitivity is copied, null included. For example, a set
                   // StarterId with DirectorStatus 2 gives 9.
                   opt.MapFrom(e => e.StarterId != null && e.StarterId != default(System.Guid) ?
                    (short?)(e.Employments.First().DirectorStatus != 0 ? (short)9 : (short)0)
                    : e.Employments.First().Sensitivity != null ?
                    e.Employments.First().Sensitivity : null);
               });
        }
        #endregion
    }
}
