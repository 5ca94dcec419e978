/*
 * Configures AutoMapper maps between the domain Person and employee table rows: Person to
 * SgtblEmployeePersonal, the reverse of that map, and Person to SgtblEmployeeDetails. Collection
 * data on Person is flattened into single columns, taking values from the first employment or from
 * the phone or email entry whose Name equals a CommonNames constant. The details map fills its
 * child collections by wrapping the same Person in one-element arrays or lists, so AutoMapper
 * builds each child row from the Person through its map for that element type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Persistence.Models;
using QuaviTia.Payroll.Domain.Logic.Model;
using CalbeTro.Payroll.Business.Reporting.DataSources;

namespace QuaviTia.Payroll.Employees.HR.Persistence.Profiles
{
    public partial class PersonProfile:Profile
    {
        /// <summary>
        /// Registers the three Person maps. Members that call First() on Employments check
        /// both null and count first, so an empty Employments list yields the fallback value
        /// when mapping to the tables.
        /// </summary>
        public PersonProfile()
        {
            // Several flags are not taken from Person: StudentLoan, PostGrad, Blind and Disabled
            // are always written as false. H1StarterDeclaration is true exactly when StarterId is
            // set. Deceased becomes "D" only when it is true, and null when it is false or null.
            // IrregularEmployment becomes "1" only when the first employment's contract has AwfInd
            // true. A null DirectorRefusesNi becomes false. DirectorStatus uses Condition, so with
            // no employments the destination member is left untouched rather than set to null.
            // HomePhone, MobilePhone and Email fall back to an empty string when their collection
            // is null or empty, while EmailAddress1 falls back to null.
            CreateMap<Person, SgtblEmployeePersonal>()
                .ForMember(x => x.Ppsnumber, opt => opt.MapFrom(e => e.Ppsnumber))
                .ForMember(x => x.Dob, opt => opt.MapFrom(e => e.DateOfBirth))
                .ForMember(x => x.Title, opt => opt.MapFrom(e => e.Salutation))
                .ForMember(x => x.Surname, opt => opt.MapFrom(e => e.Surname))
                .ForMember(e => e.H1StarterDeclaration, opt => opt.MapFrom(e => e.StarterId != null))
                .ForMember(e => e.StudentLoan, opt => opt.MapFrom(e => false))
                .ForMember(e => e.PostGrad, opt => opt.MapFrom(e => false))
                .ForMember(e => e.Blind, opt => opt.MapFrom(e => false))
                .ForMember(e => e.Disabled, opt => opt.MapFrom(e => false))
                .ForMember(e => e.Firstname, opt => opt.MapFrom(e => e.Forename1))
                .ForMember(e => e.Middlenames, opt => opt.MapFrom(e => e.Forename2))
                .ForMember(e => e.MaritalStatus, opt => opt.MapFrom(e => e.MaritalStatus))
                .ForMember(e =>e.Sex, opt => opt.MapFrom(e => e.Gender))
                .ForPath(e => e.Deceased, opt => opt.MapFrom(e => e.Deceased!=null && ((bool)e.Deceased)==true?"D":null))
                .ForMember( e => e.DirectorStartDate, opt => opt.MapFrom(e => e.Employments !=null && e.Employments.Count > 0 ? e.Employments.First().DirectorStartDate:(DateTime?)null))
                .ForMember(x => x.Travel, opt => opt.MapFrom(e => e.EmailTravelAdvice))
                .ForMember(x => x.DirectorRefusesNin, opt => opt.MapFrom(src => src.DirectorRefusesNi == null ? false : src.DirectorRefusesNi.Value))
                .ForMember(src=> src.EmailAddress1, opt => opt.MapFrom(e => e.EmailAddresses!=null && e.EmailAddresses.FirstOrDefault(email => email.Name.Equals(CommonNames.OnlineServiceEmail)) != null? e.EmailAddresses.FirstOrDefault(email => email.Name.Equals(CommonNames.OnlineServiceEmail)).Value:null))
                .ForMember(x => x.IrregularEmployment, opt => opt.MapFrom(e => e.Employments != null && e.Employments.Count > 0 && e.Employments.First() != null && e.Employments.First().Contract != null && e.Employments.First().Contract.AwfInd==true?"1":null))
                .ForPath(x => x.DirectorStatus, opt => opt.Condition(p => p.Source?.Employments != null && p.Source.Employments.Count > 0).MapFrom(src => src.Employments.First().DirectorStatus))
                .ForPath(x => x.HomePhone, opt => opt.MapFrom(e => e.TelephoneNumbers != null && e.TelephoneNumbers.Count>0? e.TelephoneNumbers.FirstOrDefault(t => t.Name!=null && t.Name.Equals(CommonNames.PersonalTelephone)).Value:string.Empty))
                .ForPath(x => x.MobilePhone, opt => opt.MapFrom(e => e.TelephoneNumbers != null && e.TelephoneNumbers.Count > 0 ? e.TelephoneNumbers.FirstOrDefault(t => t.Name != null && t.Name.Equals(CommonNames.MobileTelephone)).Value : string.Empty))
                .ForPath(x => x.Email, opt => opt.MapFrom(e => e.EmailAddresses != null && e.EmailAddresses.Count > 0 ? e.EmailAddresses.FirstOrDefault(t => t.Name != null && t.Name.Equals(CommonNames.PersonalEmail)).Value : string.Empty));

            // Only Address is configured explicitly, and the other members rely on AutoMapper's
            // name matching. The five flat address columns, the postcode and the country code are
            // packed into a single Address, which is returned as a one-element array.
            CreateMap<SgtblEmployeePersonal, Person>()
                .ForMember(x => x.Address, opt => opt.MapFrom(ep => new List<Domain.Core.Model.Address> { new Domain.Core.Model.Address { Line1 = ep.Address1, Line2 = ep.Address2, Line3 = ep.Address3, Line4 = ep.Address4, Line5 = ep.Address5, Postcode = ep.Postcode, CountryCode = ep.CountryCode } }.ToArray()));

            // The two NetToGross members are ignored, so the mapper never sets them.
            // ContractedHours falls back to 0 rather than null when there is no first-employment
            // salary value. GradeHours holds the same number as a double. For example, 37
            // contracted hours gives 37 and 37.0, and a missing salary gives 0 and 0.0. Joiners
            // and SgtblEmployeeQdpattern always wrap the Person. SgtblEmployeePayment is filled
            // only when the first employment has a Salary. P45 and SgtblEmployeeCumulative are
            // filled only when the first employment has a P45. P45 is mapped from that
            // employment's P45 object, while the others wrap the Person.
            CreateMap<Person, SgtblEmployeeDetails>()
                .ForMember(dest => dest.NetToGrossOvertimeCalculationType, opt => opt.Ignore())
            .ForMember(dest => dest.NetToGrossMultiAssignments, opt => opt.Ignore())
                .ForPath(x => x.StarterDeclaration, opt => opt.MapFrom(e => e.StarterId != null))
                .ForMember(src => src.DirectorWeeklyEarningsPeriod, opt => opt.MapFrom(src =>
                    src.Employments != null && src.Employments.Count > 0 ? src.Employments.First().DirectorNicCalculationMethod : (short?)null))
                .ForMember(src => src.ContractedHours, opt =>
                    opt.MapFrom(e => e.Employments != null && e.Employments.Count > 0 && e.Employments.First().Salary != null && e.Employments.First().Salary.ContractedHours.HasValue ? e.Employments.First().Salary.ContractedHours : (int?)0))
                .ForPath(src => src.GradeHours, opt =>
                    opt.MapFrom(e => e.Employments != null && e.Employments.Count > 0 && e.Employments.First().Salary != null && e.Employments.First().Salary.ContractedHours.HasValue ? (double?)e.Employments.First().Salary.ContractedHours : (double?)0))
                .ForMember(x => x.Joiners, opt => opt.MapFrom(e => new[] { e }))
                .ForPath(x => x.SgtblEmployeePayment, opt => opt.Condition(
                    src => src.Source.Employments != null && src.Source.Employments.Any() && src.Source.Employments.First().Salary != null)
                    .MapFrom(e => new[] { e }))
                .ForPath(x => x.P45, opt => opt.Condition(p => p.Source.Employments != null && p.Source.Employments.Any() && p.Source.Employments.First().P45 != null)
                .MapFrom(e => new[] { e.Employments.First().P45 }))
                .ForPath(src => src.EmailAddress, opt => opt.MapFrom(e => e.EmailAddresses != null && e.EmailAddresses.FirstOrDefault(email => email.Name.Equals(CommonNames.OnlineServiceEmail)) != null ? e.EmailAddresses.FirstOrDefault(email => email.Name.Equals(CommonNames.OnlineServiceEmail)).Value : null))
                .ForMember(dest => dest.SgtblEmployeeDetailsPhoto, opt => opt.MapFrom(person => CreateDetailsPhotoAndPhoto(person)))
                .ForPath(x => x.SgtblEmployeeCumulative, opt => opt.Condition(p => p.Source.Employments != null && p.Source.Employments.Any() && p.Source.Employments.First().P45 != null).MapFrom(e => new[] { e }))
                .ForPath(src => src.SgtblEmployeeQdpattern, opt => opt.MapFrom(person => new List<Person> { person }));
        }
    }
}
