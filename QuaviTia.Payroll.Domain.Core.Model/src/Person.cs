using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.ComponentModel.DataAnnotations;
using QuaviTia.Payroll.Domain.Core.Model.Annotations;
using QuaviTia.Payroll.Common;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;

namespace QuaviTia.Payroll.Domain.Core.Model
{
    /// <inheritdoc cref="IEntity" />
    public class Person : IEntity
    {
        /// <summary>
        /// A temporary number is exactly six digits followed by M or F, in either case, such as
        /// "123456M". Anything else that is not empty counts as permanent.
        /// </summary>
        private static readonly Regex tempNinoRegex = new Regex(@"^\d{6}[MmFf]$", RegexOptions.Compiled);

        public virtual Guid Id { get; set; }

        [RegularExpression(@"^[A-Za-z0-9 \.,\-\(\)/=!""%&\*;<>'\+:\?\s]+$", ErrorMessage = "The field Title contains invalid characters.")]
        public virtual string Title { get; set; }

        /// <summary>
        /// The {1,60} bound caps the length at 60 characters. Title has no such cap.
        /// </summary>
        [RegularExpression(@"^[A-Za-z0-9 \.,\-\(\)/=!""%&\*;<>'\+:\?\s]{1,60}$", ErrorMessage = "The field Forename contains invalid characters.")]
        public virtual string Forename { get; set; }

        public virtual string Initials { get; set; }

        [RegularExpression(@"^[A-Za-z0-9 \.,\-\(\)/=!""%&\*;<>'\+:\?\s]{1,60}$", ErrorMessage = "The field Surname contains invalid characters.")]
        public virtual string Surname { get; set; }

        [RegularExpression(@"^[A-Za-z0-9 \.,\-\(\)/=!""%&\*;<>'\+:\?\s]{1,60}$", ErrorMessage = "The field Previous Surname contains invalid characters.")]
        public virtual string PreviousSurname { get; set; }
        
        // naming this `Addresses` for consistency with AddressCollection so self-referencing 'cleaning' methods will work
        public virtual ICollection<Address> Addresses { get; set; }

        public virtual ICollection<TelephoneNumber> TelephoneNumbers { get; set; }

		public virtual ICollection<EmailAddress> EmailAddresses { get; set; }

		public virtual Gender? Gender { get; set; }

        public virtual MaritalStatus? MaritalStatus { get; set; }

        public virtual DateTime? DateOfBirth { get; set; }

        public virtual string Nationality { get; set; }

        public virtual string EthnicOrigin { get; set; }

        /// <summary>
        /// The two-letter prefix is optional, so a bare six-digit number passes, with or without
        /// one trailing letter. Null passes too, because RegularExpression does not check null or
        /// empty values.
        /// </summary>
        [RegularExpression(@"^([A-CEGHJ-PR-TW-Z]{1}[A-CEGHJ-NPR-TW-Z]{1})?[0-9]{6}[A-DFM]{0,1}$", ErrorMessage = "The field National Insurance Number is invalid.")]
        public virtual string NiNumber { get; set; }

        /// <summary>
        /// This is worked out from NiNumber on every read and is never stored. Null or empty gives
        /// Unknown. Only the six-digits-plus-M/F form gives Temporary.
        /// </summary>
        public virtual NiNumberStatus NiNumberStatus
        {
            get
            {
                if (String.IsNullOrEmpty(NiNumber))
                    return NiNumberStatus.Unknown;
                else if (!tempNinoRegex.IsMatch(NiNumber))
                    return NiNumberStatus.Permanent;
                else
                    return NiNumberStatus.Temporary;
            }
        }

        public virtual NiCategory NiCategory { get; set; }

        public virtual Veteran Veteran { get; set; }

        public virtual bool? HasDisability { get; set; }

        public virtual Disability Disability { get; set; }

        public virtual ICollection<BankAccount> BankAccounts { get; set; }

        public virtual ICollection<Employment> Employments { get; set; }

        public virtual bool HasApprenticeship { get; set; }
        public virtual Apprenticeship Apprenticeship { get; set; }

        /// <summary>
        /// A flag indicating a Student loan exists in <see cref="Employment.StudentLoans"/> for the collection
        /// </summary>
        /// <remarks>
        /// This property is not a real property use by ORM, but used to coerce data binding only
        /// </remarks>
        public virtual bool HasStudentLoan { get; set; }

        /// <summary>
        /// The Student Loan Repayment for an Employment Context
        /// </summary>
        public virtual StudentLoan StudentLoan { get; set; }

        /// <summary>
        /// A flag indicating a Postgratuate loan exists in <see cref="Employment.PostGraduateLoans"/> for the collection
        /// </summary>
        /// <remarks>
        /// This property is not a real property use by ORM, but used to coerce data binding only
        /// </remarks>
        public virtual bool HasPostgraduateLoan { get; set; }

        /// <summary>
        /// The Postgraduate Loan Repayment for an Employment Context
        /// </summary>
        public virtual PostGraduateLoan PostGraduateLoan { get; set; }

        public virtual DateTime? LastUpdated { get; set; }

        public virtual Guid StarterId { get; set; }
        public virtual Guid LeaverId { get; set; }
        public virtual Guid EmployeeUpdateId { get; set; }

        public virtual bool? Deceased { get; set; }

        public bool? NonUKWorker { get; set; }

        public bool? WageVerificationStatus { get; set; }

        public virtual bool HasVeteran { get; set; }

        public virtual int Reference { get; set; }

        /// <summary>
        /// This is a shallow copy. The clone shares the same collections, address, loan and
        /// employment objects as the original, so changing them through one changes both.
        /// </summary>
        public Person Clone()
        {
            return this.MemberwiseClone() as Person;
        }
    }
}
