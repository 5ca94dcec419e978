/*
 * Carries a person's details for payroll presentation and the ESS web service, mapped both ways to
 * the domain Person and EssPersonDto, including employments, contact collections, loans and
 * pensions. Several details come as a flag plus a nested DTO, such as HasDisability with
 * Disability, set independently of each other. Clone makes a shallow copy, and Matches decides
 * whether another PersonDto is the same individual by Id or by NI number combined with a name or
 * date of birth.
 */
namespace QuaviTia.Payroll.Shared.Presentation
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using AutoMapper;
    using Common;
    using QuaviTia.Payroll.Domain.Core.Model;
    using QuaviTia.Services.WebServices.Interfaces.Dto;

    [AutoMap(typeof(Person), ReverseMap = true)]
    [AutoMap(typeof(EssPersonDto), ReverseMap = true)]
    public class PersonDto
    {
        [DisplayName("Reference")]
        public int Reference { get; set; }

        [DisplayName("Person Id")]
        public Guid Id { get; set; }

        [DisplayName("Title")]
        public string Title { get; set; }

        [DisplayName("Forename")]
        public string Forename { get; set; }

        [DisplayName("Initials")]
        public string Initials { get; set; }

        [DisplayName("Surname")]
        public string Surname { get; set; }

        [DisplayName("Previous Surname")]
        public string PreviousSurname { get; set; }

        [DisplayName("Addresses")]
        public ICollection<AddressDto> Addresses { get; set; }

        [DisplayName("Telephone Numbers")]
        public ICollection<TelephoneNumberDto> TelephoneNumbers { get; set; }

        [DisplayName("Email Addresses")]
        public ICollection<EmailAddressDto> EmailAddresses { get; set; }

        [DisplayName("Gender")]
        public Gender? Gender { get; set; }

        [DisplayName("Marital Status")]
        public MaritalStatus? MaritalStatus { get; set; }

        [DisplayName("Date of Birth")]
        public DateTime? DateOfBirth { get; set; }

        [DisplayName("Nationality")]
        public string Nationality { get; set; }

        [DisplayName("Ethnic Origin")]
        public string EthnicOrigin { get; set; }

        [DisplayName("NI Number")] public string NiNumber { get; set; }

        [DisplayName("NI Category")]
        public NiCategory NiCategory { get; set; }

        [DisplayName("Veteran")]
        public VeteranDto Veteran { get; set; }

        /// <summary>
        /// This flag and the nested Disability DTO share one label but are separate values; neither
        /// is derived from the other.
        /// </summary>
        [DisplayName("Disability")]
        public bool? HasDisability { get; set; }

        [DisplayName("Disability")]
        public DisabilityDto Disability { get; set; }

        [DisplayName("Bank Accounts")]
        public ICollection<BankAccountDto> BankAccounts { get; set; }

        [DisplayName("Employments")]
        public ICollection<EmploymentDto> Employments { get; set; }

        [DisplayName("Apprenticeship")]
        public bool HasApprenticeship { get; set; }

        [DisplayName("Apprenticeship")]
        public ApprenticeshipDto Apprenticeship { get; set; }

        [DisplayName("Student Loan Deductions")]
        public bool HasStudentLoan { get; set; }

        [DisplayName("Student Loan")]
        public StudentLoanDto StudentLoan { get; set; }

        [DisplayName("Postgraduate Loan Deductions")]
        public bool HasPostgraduateLoan { get; set; }

        [DisplayName("Postgraduate Loan")]
        public PostGraduateLoanDto PostGraduateLoan { get; set; }

        [DisplayName("Pensions")]
        public ICollection<PensionDto> Pensions { get; set; }

        [DisplayName("Last Updated")]
        public DateTime? LastUpdated { get; set; }

        [DisplayName("Starter Id")]
        public Guid StarterId { get; set; }

        [DisplayName("Employee Update Id")]
        public Guid EmployeeUpdateId { get; set; }

        [DisplayName("Leaver Id")]
        public Guid LeaverId { get; set; }

        [DisplayName("Deceased")]
        public bool? Deceased { get; set; }

        [DisplayName("NonUKWorker")]
        public bool? NonUKWorker { get; set; }

        [DisplayName("WageVerificationStatus")]
        public bool? WageVerificationStatus { get; set; }

        [DisplayName("Veteran")]
        public bool HasVeteran { get; set; }

        /// <summary>
        /// MemberwiseClone copies one level deep: the copy shares the same collections and nested
        /// DTOs, so editing those through either object affects both.
        /// </summary>
        public PersonDto Clone()
        {
            return this.MemberwiseClone() as PersonDto;
        }

        /// <summary>
        /// Returns false for null or for anything not a PersonDto; otherwise the first passing test
        /// wins: same Id, then same NI number and surname, then same NI number and forename, then
        /// same NI number and date of birth.
        /// </summary>
        public bool Matches(object o)
        {
            var obj = o as PersonDto;

            if (obj != null)
            {

                // Equal Ids match at once, including two persons that both still hold Guid.Empty.
                if (!Id.Equals(obj.Id))
                {
                    if (!NiNumber.Matches(obj.NiNumber) || !Surname.Matches(obj.Surname))
                    {
                        if (!NiNumber.Matches(obj.NiNumber) || !Forename.Matches(obj.Forename))
                        {
                            // Reached when the NI number differs or both names differ; only a
                            // matching NI number lets date of birth decide. Example: different
                            // Ids, same NI number, different surname and forename, same birth date
                            // gives true.
                            if (NiNumber.Matches(obj.NiNumber))
                            {
                                // Nullable equality, so two null dates of birth count as equal.
                                return obj.DateOfBirth.Equals(DateOfBirth);
                            }
                            return false;
                        }
                    }
                }
                return true;
            }
            return false;
        }
    }
}
