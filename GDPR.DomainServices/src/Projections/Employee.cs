namespace GDPR.DomainServices.Projections
{
    using System;
    using SDK.DomainServices.Projections;
    using SDK.DomainServices;
    using SDK.DomainServices.Interfaces;
    using GDPR.DomainServices.Attribute;

    /// <summary>
    /// Projected object for the Employee entity.
    /// </summary>
    public class Employee : BaseProjectedDomainEntity<EmployeeIdentifier>
    {
        /// <summary>
        /// Projected object for the Employee entity.
        /// </summary>
        /// <param name="state">The state instance for the current operation.</param>
        public Employee(IState state)
            : base(state)
        {
        }

        /// <summary>
        /// Gets the <see cref="Type"/> of the underlying entity.
        /// </summary>
        /// <value>The type of the entity.</value>
        public override Type EntityType
        {
            // The base class is told which stored entity this view projects by this type, so it
            // has to name the employee entity type and nothing else.
            get { return typeof(EmployeeEntity); }
        }

        /// <summary>
        /// Clone
        /// </summary>
        /// <returns>Clone of this entity</returns>
        public override object Clone()
        {
            return new Employee( base.State )
            {
                UID = this.UID,
                PayslipComment = this.PayslipComment,
                JobTitle = this.JobTitle,
                EnterPaymentNotes = this.EnterPaymentNotes,
                PayrollID = this.PayrollID,
                Surname = this.Surname,
                Forename = this.Forename,
                Title = this.Title,
                Address = this.Address,
                EPayslip = this.EPayslip,
                Terms = this.Terms,
                ContactAddress = this.ContactAddress,
                Contact = this.Contact,
                EmployeePicture = this.EmployeePicture,
                EmergencyContactDetails = this.EmergencyContactDetails,
                MobileTelephone = this.MobileTelephone,
                ContactTelephone = this.ContactTelephone,
                TaxCode = this.TaxCode,
                Initials = this.Initials,
                NINumber = this.NINumber,
                WorksNumber = this.WorksNumber,
                EmergencyContact = this.EmergencyContact,
                Analysis1 = this.Analysis1,
                Analysis2 = this.Analysis2,
                Analysis3 = this.Analysis3,
                Analysis4 = this.Analysis4,
                Analysis5 = this.Analysis5,
                PreviousSurname = this.PreviousSurname,
                EthnicOrigin = this.EthnicOrigin,
                Country = this.Country,
                Nationality = this.Nationality,
                Relationship = this.Relationship,
                PassportNumber = this.PassportNumber,
                WorkStartDate = this.WorkStartDate,
                WorkplacePostCode = this.WorkplacePostCode
            };
        }

        /// <summary>
        /// Gets the hash code for this instance based upon the entities contained value.
        /// </summary>
        /// <returns>A calculated hash code for the values within this object.</returns>
        public override int GetHashCode()
        {
            // Each field below is folded into the seed in turn through the inherited Hash helper,
            // so the list order is part of the result: reordering the calls changes every hash
            // value already computed.
            int hashCode = 0x25;

            // Only stored properties are hashed; computed ones such as FullName, the address lines
            // and the contact email are left out because they come from Forename, Surname,
            // Address, Contact and the other stored values listed here.
            Hash(ref hashCode, PayslipComment);
            Hash(ref hashCode, JobTitle);
            Hash(ref hashCode, EnterPaymentNotes);
            Hash(ref hashCode, PayrollID);
            Hash(ref hashCode, Surname);
            Hash(ref hashCode, Forename);
            Hash(ref hashCode, Title);
            Hash(ref hashCode, Address);
            Hash(ref hashCode, MobileTelephone);
            Hash(ref hashCode, ContactTelephone);
            Hash(ref hashCode, TaxCode);
            Hash(ref hashCode, Initials);
            Hash(ref hashCode, NINumber);
            Hash(ref hashCode, WorksNumber);
            Hash(ref hashCode, EmergencyContact);
            Hash(ref hashCode, Analysis1);
            Hash(ref hashCode, Analysis2);
            Hash(ref hashCode, Analysis3);
            Hash(ref hashCode, Analysis4);
            Hash(ref hashCode, Analysis5);
            Hash(ref hashCode, PreviousSurname);
            // Nested entities are hashed as whole objects, so their own hash rules decide whether
            // a change inside an address, payslip or terms record alters this value.
            Hash(ref hashCode, this.EPayslip);
            Hash(ref hashCode, this.Terms);
            Hash(ref hashCode, this.EthnicOrigin);
            Hash(ref hashCode, this.Nationality);
            Hash(ref hashCode, this.Country);
            Hash(ref hashCode, this.ContactAddress);
            Hash(ref hashCode, Contact);
            Hash(ref hashCode, Relationship);
            Hash(ref hashCode, EmployeePicture);
            Hash(ref hashCode, EmergencyContactDetails);
            // WorkStartDate is not hashed, so two views that differ only in start date give the
            // same hash.
            Hash(ref hashCode, PassportNumber);
            Hash(ref hashCode, WorkplacePostCode);

            // With every field null the result depends only on the seed and on how Hash treats
            // null.
            return hashCode;
        }

        /// <summary>
        /// Gets the PayslipComment.
        /// </summary>
        [IncludeInSearch("Payslip Comment", CheckType.Contains)]
        public string PayslipComment { get; set; }
        /// <summary>
        /// Gets the JobTitle.
        /// </summary>
        [IncludeInSearch("Job Title", CheckType.Contains)]
        public string JobTitle { get; set; }
        /// <summary>
        /// Gets the EnterPaymentNotes.
        /// </summary>
        [IncludeInSearch("Enter Payments Notes", CheckType.Contains)]
        public string EnterPaymentNotes { get; set; }
        /// <summary>
        /// Gets the PayrollID.
        /// </summary>
        [IncludeInSearch("RTI Payroll ID", CheckType.Contains)]
        public string PayrollID { get; set; }
        /// <summary>
        /// Gets the Surname.
        /// </summary>
        [IncludeInSearch("", CheckType.Contains)]
        public string Surname { get; set; }
        /// <summary>
        /// Gets the Forename.
        /// </summary>
        [IncludeInSearch("Forenames", CheckType.Contains)]
        public string Forename { get; set; }
        /// <summary>
        /// Gets the Title.
        /// </summary>
        [IncludeInSearch("", CheckType.Contains)]
        public string Title { get; set; }
        /// <summary>
        /// Gets the FullName.
        /// </summary>
        [IncludeInSearch("Full Name", CheckType.SpecialFullName)]
        public string FullName { get { return string.Format("{0} {1}", this.Forename, this.Surname); } }
        /// <summary>
        /// Gets the Address.
        /// </summary>
        public AddressEntity Address { get; set; }

        /// <summary>
        /// Gets the EPayslip.
        /// </summary>
        public ElectronicPayslipEntity EPayslip { get; set; }

        /// <summary>
        /// Gets the Terms.
        /// </summary>
        public TermsOfEmploymentEntity Terms { get; set; }

        /// <summary>
        /// Gets the ContactAddresss.
        /// </summary>
        public AddressEntity ContactAddress { get; set; }

        /// <summary>
        /// Gets the Contact.
        /// </summary>
        public ContactDetailsEntity Contact { get; set; }

        /// <summary>
        /// Gets the EmployeePicture.
        /// </summary>
        public EmployeePictureEntity EmployeePicture { get; set; }

        /// <summary>
        /// Gets the EmergencyContactDetails.
        /// </summary>
        public ContactDetailsEntity EmergencyContactDetails { get; set; }

        /// <summary>
        /// Gets the MobileTelephone.
        /// </summary>
        [IncludeInSearch("Mobile", CheckType.Contains)]
        public string MobileTelephone { get; set; }
        /// <summary>
        /// Gets the ContactTelephone.
        /// </summary>
        [IncludeInSearch("Emergency Contact Telephone", CheckType.Contains)]
        public string ContactTelephone { get; set; }
        /// <summary>
        /// Gets the TaxCode.
        /// </summary>
        [IncludeInSearch("TaxCode", CheckType.Contains)]
        public string TaxCode { get; set; }
        /// <summary>
        /// Gets the Initials.
        /// </summary>
        [IncludeInSearch("", CheckType.Contains)]
        public string Initials { get; set; }
        /// <summary>
        /// Gets the NINumber.
        /// </summary>
        [IncludeInSearch("N.I. Number", CheckType.Contains)]
        public string NINumber { get; set; }
        /// <summary>
        /// Gets the WorksNumber.
        /// </summary>
        [IncludeInSearch("Works Number", CheckType.Contains)]
        public string WorksNumber { get; set; }
        /// <summary>
        /// Gets the EmergencyContact.
        /// </summary>
        [IncludeInSearch("Emergency Contact Name", CheckType.Contains)]
        public string EmergencyContact { get; set; }
        /// <summary>
        /// Gets the Analysis1.
        /// </summary>
        [IncludeInSearch("Analysis 1", CheckType.Contains)]
        public string Analysis1 { get; set; }
        /// <summary>
        /// Gets the Analysis2.
        /// </summary>
        [IncludeInSearch("Analysis 2", CheckType.Contains)]
        public string Analysis2 { get; set; }
        /// <summary>
        /// Gets the Analysis3.
        /// </summary>
        [IncludeInSearch("Analysis 3", CheckType.Contains)]
        public string Analysis3 { get; set; }
        /// <summary>
        /// Gets the Analysis4.
        /// </summary>
        [IncludeInSearch("Analysis 4", CheckType.Contains)]
        public string Analysis4 { get; set; }
        /// <summary>
        /// Gets the Analysis5.
        /// </summary>
        [IncludeInSearch("Analysis 5", CheckType.Contains)]
        public string Analysis5 { get; set; }
        /// <summary>
        /// Gets the PreviousSurname.
        /// </summary>
        [IncludeInSearch("Previous Surname", CheckType.Contains)]
        public string PreviousSurname { get; set; }

        /// <summary>
        /// Gets the address line 1.
        /// </summary>
        [IncludeInSearch("Address Line 1", CheckType.Contains)]
        public string Address_Line1 { get { return this.Address != null ? this.Address.Line1 : string.Empty; } }

        /// <summary>
        /// Gets the address line 2.
        /// </summary>
        [IncludeInSearch("Address Line 2", CheckType.Contains)]
        public string Address_Line2 { get { return this.Address != null ? this.Address.Line2 : string.Empty; } }

        /// <summary>
        /// Gets the address line 3.
        /// </summary>
        [IncludeInSearch("Address Line 3", CheckType.Contains)]
        public string Address_Line3 { get { return this.Address != null ? this.Address.Line3 : string.Empty; } }

        /// <summary>
        /// Gets the address line 4.
        /// </summary>
        [IncludeInSearch("Address Line 4", CheckType.Contains)]
        public string Address_Line4 { get { return this.Address != null ? this.Address.Line4 : string.Empty; } }

        /// <summary>
        /// Gets the address line 5.
        /// </summary>
        [IncludeInSearch("Address Line 5", CheckType.Contains)]
        public string Address_Line5 { get { return this.Address != null ? this.Address.Line5 : string.Empty; } }

        /// <summary>
        /// Gets the address Postcode.
        /// </summary>
        [IncludeInSearch("Postcode", CheckType.Contains)]
        public string Address_Postcode { get { return this.Address != null ? this.Address.Postcode : string.Empty; } }

        /// <summary>
        /// Gets the EthnicOrigin.
        /// </summary>
        [IncludeInSearch("Ethnic Origin", CheckType.Contains)]
        public string EthnicOrigin { get; set; }
        /// <summary>
        /// Gets the Country.
        /// </summary>
        [IncludeInSearch("", CheckType.Contains)]
        public string Country { get; set; }
        /// <summary>
        /// Gets the Nationality.
        /// </summary>
        [IncludeInSearch("", CheckType.Contains)]
        public string Nationality { get; set; }

        /// <summary>
        /// Gets the ContactAddress line 1.
        /// </summary>
        [IncludeInSearch("Emergency Contact Address Line 1", CheckType.Contains)]
        public string ContactAddress1 { get { return this.ContactAddress != null ? this.ContactAddress.Line1 : string.Empty; } }

        /// <summary>
        /// Gets the ContactAddress line 2.
        /// </summary>
        [IncludeInSearch("Emergency Contact Address Line 2", CheckType.Contains)]
        public string ContactAddress2 { get { return this.ContactAddress != null ? this.ContactAddress.Line2 : string.Empty; } }

        /// <summary>
        /// Gets the ContactAddress line 3.
        /// </summary>
        [IncludeInSearch("Emergency Contact Address Line 3", CheckType.Contains)]
        public string ContactAddress3 { get { return this.ContactAddress != null ? this.ContactAddress.Line3 : string.Empty; } }

        /// <summary>
        /// Gets the ContactAddress line 4.
        /// </summary>
        [IncludeInSearch("Emergency Contact Address Line 4", CheckType.Contains)]
        public string ContactAddress4 { get { return this.ContactAddress != null ? this.ContactAddress.Line4 : string.Empty; } }

        /// <summary>
        /// Gets the ContactAddress line 5.
        /// </summary>
        [IncludeInSearch("Emergency Contact Address Line 5", CheckType.Contains)]
        public string ContactAddress5 { get { return this.ContactAddress != null ? this.ContactAddress.Line5 : string.Empty; } }

        /// <summary>
        /// Gets the ContactAddress Postcode.
        /// </summary>
        [IncludeInSearch("Emergency Contact Postcode", CheckType.Contains)]
        public string ContactPostcode { get { return this.ContactAddress != null ? this.ContactAddress.Postcode : string.Empty; } }

        /// <summary>
        /// Gets the EmailAddress.
        /// </summary>
        [IncludeInSearch("Email", CheckType.Contains)]
        public string EmailAddress
        {
            // Email is searched through the Contact entity; with no Contact it yields an empty
            // string rather than null, so a contains-match sees an empty value and a missing
            // record never throws.
            get
            {
                return this.Contact != null ? this.Contact.Email : string.Empty;
            }
        }

        /// <summary>
        /// Gets the Telephone.
        /// </summary>
        [IncludeInSearch("Telephone", CheckType.Contains)]
        public string Telephone
        {
            get
            {
                return this.Contact != null ? this.Contact.Telephone : string.Empty;
            }
        }

        /// <summary>
        /// Gets the Relationship.
        /// </summary>
        [IncludeInSearch("Emergency Contact Relationship", CheckType.Contains)]
        public string Relationship { get; set; }

        /// <summary>
        /// Gets the BriefNotes from the employee picture
        /// </summary>
        [IncludeInSearch("Analysis Notes", CheckType.Contains)]
        public string BriefNotes
        {
            // The search label calls this Analysis Notes, but the text comes from the Notes of the
            // employee picture entity and is empty when there is no picture.
            get {
                return this.EmployeePicture != null ? this.EmployeePicture.Notes : string.Empty;
            }
        }

        /// <summary>
        /// Gets the ContactMobile
        /// </summary> 
        [IncludeInSearch("Emergency Contact Mobile", CheckType.Contains)]
        public string ContactMobile
        {
            // The property is named as a mobile, yet it returns the Telephone of the emergency
            // contact details, not a separate mobile field.
            get
            {
                return this.EmergencyContactDetails != null ? this.EmergencyContactDetails.Telephone : string.Empty;
            }
        }

        /// <summary>
        /// Gets the EmergencyContactEmail
        /// </summary>
        [IncludeInSearch("Emergency Contact Email", CheckType.Contains)]
        public string ContactEmail
        {
            get
            {
                return this.EmergencyContactDetails != null ? this.EmergencyContactDetails.Email : string.Empty;
            }
        }

        /// <summary>
        /// Gets the PassportNumber.
        /// </summary>
        [IncludeInSearch("Right to Work Reference", CheckType.Contains)]
        public string PassportNumber { get; set; }

        /// <summary>
        /// Gets the Electronic Documents Email Address.
        /// </summary>
        [IncludeInSearch("Electronic Documents Email", CheckType.Contains)]
        public string ElectronicPayslipsEmail
        {
            get
            {
                return this.EPayslip != null ? this.EPayslip.DeliveryEmailAddress : string.Empty;
            }
        }

        /// <summary>
        /// Gets EOE StatementOfEmployment
        /// </summary>
        [IncludeInSearch("Statement Of Employment Report", CheckType.Contains)]
        public string StatementOfEmployment
        {
            // Each terms-of-employment getter falls back to an empty string when Terms is null, so
            // a search over an employee with no terms record matches nothing instead of failing.
            get
            {
                return this.Terms != null ? this.Terms.StatementOfEmployment : string.Empty;
            }
        }

        /// <summary>
        /// Gets EOE NoticePeriod
        /// </summary>
        [IncludeInSearch("Notice Period", CheckType.Contains)]
        public virtual string NoticePeriod
        {
            get
            {
                return this.Terms != null ? this.Terms.NoticePeriod : string.Empty;
            }
        }


        /// <summary>
        /// Gets EOE NoticeDetails
        /// </summary>
        [IncludeInSearch("Notice Details", CheckType.Contains)]
        public virtual string NoticeDetails
        {
            get
            {
                return this.Terms != null ? this.Terms.NoticeDetails : string.Empty;
            }
        }

        /// <summary>
        /// Gets EOE EmploymentPeriod
        /// </summary>
        public virtual string EmploymentPeriod
        {
            // EmploymentPeriod has no search attribute, so unlike the other terms fields it is
            // never searched.
            get
            {
                return this.Terms != null ? this.Terms.EmploymentPeriod : string.Empty;
            }
        }

        /// <summary>
        /// Gets EOE EmploymentDetails
        /// </summary>
        [IncludeInSearch("Employment Details", CheckType.Contains)]
        public virtual string EmploymentDetails
        {
            get
            {
                return this.Terms != null ? this.Terms.EmploymentDetails : string.Empty;
            }
        }

        /// <summary>
        /// Gets EOE SSPTerms
        /// </summary>
        [IncludeInSearch("SSP Terms", CheckType.Contains)]
        public virtual string SSPTerms
        {
            get
            {
                return this.Terms != null ? this.Terms.SSPTerms : string.Empty;
            }
        }

        /// <summary>
        /// Gets EOE SSPDetails
        /// </summary>
        [IncludeInSearch("SSP Details", CheckType.Contains)]
        public virtual string SSPDetails
        {
            get
            {
                return this.Terms != null ? this.Terms.SSPDetails : string.Empty;
            }
        }

        /// <summary>
        /// Gets the WorkStartDate.
        /// </summary>
        public DateTime? WorkStartDate { get; set; }

        /// <summary>
        /// Gets the WorkplacePostCode.
        /// </summary>
        [IncludeInSearch("Workplace Post Code", CheckType.Contains)]
        public string WorkplacePostCode { get; set; }        
    }
}
