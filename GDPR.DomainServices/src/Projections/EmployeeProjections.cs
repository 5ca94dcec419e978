/*
 * Defines read-side projections of employee records. Each class derives from
 * BaseProjectedDomainEntity, is keyed by its own identifier type, and is built from an IState
 * handed to the base constructor. EntityType names the entity type each projection stands for.
 * Clone builds a new instance over the same State and copies chosen properties across. GetHashCode
 * seeds 37 and passes chosen properties one by one to the inherited Hash helper. Most string
 * properties carry IncludeInSearch with a label and a CheckType, and two classes add computed
 * read-only strings so that nested or joined values can carry that attribute too.
 */
using System;
using GDPR.DomainServices.Attribute;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;

namespace GDPR.DomainServices.Projections
{
    /// <summary>
    /// Company car projection holding the current registration and model plus the P46 replaced
    /// registration and model, each tagged with a Contains check.
    /// </summary>
    public class EmployeeCarDetails : BaseProjectedDomainEntity<EmployeeCarDetailsIdentifier>
    {
        /// <summary>
        /// Passes state straight to the base class and sets no properties, so every string stays
        /// null until assigned.
        /// </summary>
        public EmployeeCarDetails(IState state) : base(state)
        {
        }

        /// <summary>
        /// Ties this projection to EmployeeCarDetailsEntity; each class in this namespace overrides
        /// EntityType with its own matching entity type in the same way.
        /// </summary>
        public override Type EntityType
        {
            get { return typeof(EmployeeCarDetailsEntity); }
        }

        /// <summary>
        /// Builds a copy that shares the same State object and carries the four string properties.
        /// A property added to this class must also be added here, or the copy will hold its
        /// default.
        /// </summary>
        public override Object Clone()
        {
            return new EmployeeCarDetails(State)
            {
                Registration = Registration, Model = this.Model, P46ReplacedModel = P46ReplacedModel,
                P46ReplacedRegistration = P46ReplacedRegistration
            };
        }

        /// <summary>
        /// Starts from the seed 37 and passes each property in turn to the inherited Hash by
        /// reference, so the local holds the running result. Two instances with matching strings
        /// feed Hash identical values in the same order.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 37;
            Hash(ref hash, Registration);
            Hash(ref hash, Model);
            Hash(ref hash, P46ReplacedModel);
            Hash(ref hash, P46ReplacedRegistration);
            return hash;
        }

        /// <summary>
        /// The first attribute argument is the label and the second is the check type; every tagged
        /// property in this class uses Contains.
        /// </summary>
        [IncludeInSearch("Car Registration", CheckType.Contains)]
        public String Registration { get; set; }

        [IncludeInSearch("Make and Model", CheckType.Contains)]
        public String Model { get; set; }

        [IncludeInSearch("P46 Replaced Registration", CheckType.Contains)]
        public String P46ReplacedRegistration { get; set; }

        [IncludeInSearch("P46 Replaced Make and Model", CheckType.Contains)]
        public String P46ReplacedModel { get; set; }
    }

    /// <summary>
    /// Mileage projection holding a car registration and the journey narrative, both tagged with a
    /// Contains check.
    /// </summary>
    public class EmployeeCarMileage : BaseProjectedDomainEntity<EmployeeCarMileageIdentifier>
    {
        public EmployeeCarMileage(IState state) : base(state)
        {
        }

        public override Type EntityType
        {
            get { return typeof(EmployeeCarMileageEntity); }
        }

        /// <summary>
        /// Copy over the same State that carries both strings across.
        /// </summary>
        public override Object Clone()
        {
            return new EmployeeCarMileage(State) {Registration = Registration, Narrative = Narrative};
        }

        /// <summary>
        /// Feeds Registration and then Narrative to Hash, starting from the seed 37.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 37;
            Hash(ref hash, Registration);
            Hash(ref hash, Narrative);
            return hash;
        }

        [IncludeInSearch("Car Registration", CheckType.Contains)]
        public String Registration { get; set; }

        [IncludeInSearch("Journey Details", CheckType.Contains)]
        public String Narrative { get; set; }
    }

    /// <summary>
    /// Disciplinary projection made of four free-text fields tagged for search, plus an optional
    /// end date.
    /// </summary>
    public class EmployeeDisciplinary : BaseProjectedDomainEntity<EmployeeDisciplinaryIdentifier>
    {
        public EmployeeDisciplinary(IState state) : base(state)
        {
        }

        public override Type EntityType
        {
            get { return typeof(EmployeeDisciplinaryEntity); }
        }

        /// <summary>
        /// Copies all five properties, including the nullable EndDate, onto a new instance over the
        /// same State.
        /// </summary>
        public override Object Clone()
        {
            return new EmployeeDisciplinary(State)
            {
                Reason = Reason, ActionTaken = ActionTaken, FollowUpAction = FollowUpAction, Notes = Notes,
                EndDate = EndDate
            };
        }

        /// <summary>
        /// EndDate is hashed alongside the four strings, so a difference in the date alone still
        /// reaches Hash as a differing value.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 37;
            Hash(ref hash, Reason);
            Hash(ref hash, ActionTaken);
            Hash(ref hash, FollowUpAction);
            Hash(ref hash, Notes);
            Hash(ref hash, EndDate);
            return hash;
        }

        [IncludeInSearch("", CheckType.Contains)]
        public String Reason { get; set; }

        [IncludeInSearch("Action Taken", CheckType.Contains)]
        public String ActionTaken { get; set; }

        [IncludeInSearch("Follow Up Action", CheckType.Contains)]
        public String FollowUpAction { get; set; }

        [IncludeInSearch("", CheckType.Contains)]
        public String Notes { get; set; }

        /// <summary>
        /// Nullable and without an IncludeInSearch attribute, unlike the strings above; it is still
        /// copied and hashed.
        /// </summary>
        public DateTime? EndDate { get; set; }
    }

    /// <summary>
    /// Document hosting projection with a single Login string.
    /// </summary>
    public class EmployeeDocumentHosting : BaseProjectedDomainEntity<EmployeeDocumentHostingIdentifier>
    {
        public EmployeeDocumentHosting(IState state) : base(state)
        {
        }

        public override Type EntityType
        {
            get { return typeof(EmployeeDocumentHostingEntity); }
        }

        [IncludeInSearch("", CheckType.Contains)]
        public String Login { get; set; }

        /// <summary>
        /// The copy carries only Login, over the same State.
        /// </summary>
        public override Object Clone()
        {
            return new EmployeeDocumentHosting(State) {Login = Login};
         }

        /// <summary>
        /// Seeds 37 and folds in Login as the only input.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 37;
            Hash(ref hash, Login);
            return hash;
        }
    }

    /// <summary>
    /// Group projection with one Description string; Clone and GetHashCode both cover only that
    /// property.
    /// </summary>
    public class EmployeeGroup : BaseProjectedDomainEntity<EmployeeGroupIdentifier>
    {
        public EmployeeGroup(IState state) : base(state)
        {
        }

        public override Type EntityType
        {
            get { return typeof(EmployeeGroupEntity); }
        }

        [IncludeInSearch("", CheckType.Contains)]
        public String Description { get; set; }

        public override Object Clone()
        {
            return new EmployeeGroup(State) {Description = Description};
        }

        public override int GetHashCode()
        {
            int hash = 37;
            Hash(ref hash, Description);
            return hash;
        }
    }

    /// <summary>
    /// Employee history projection. It holds personal, department and cost centre strings plus
    /// nested address, contact and two bank account entities, and those entities are flattened
    /// below into read-only string properties.
    /// </summary>
    public class EmployeeHistory : BaseProjectedDomainEntity<EmployeeHistoryIdentifier>
    {
        public EmployeeHistory(IState state) : base(state)
        {
        }

        /// <summary>
        /// Assigns the four nested entities and the twelve strings to the copy. The computed
        /// properties need no copying, because they are recalculated from these on every read.
        /// </summary>
        public override Object Clone()
        {
            return new EmployeeHistory(State)
            {
                Address = Address, Contact = Contact, AccountDetails0 = AccountDetails0,
                AccountDetails1 = AccountDetails1, Surname = Surname, Forename = Forename, Title = Title,
                NINumber = NINumber, WorksNumber = WorksNumber, DeptReference = DeptReference,
                DepartmentName = DepartmentName, CCReference = CCReference, CCName = CCName,
                PayslipComment = PayslipComment, EnterPaymentNotes = EnterPaymentNotes,
                WorkplacePostCode = WorkplacePostCode
            };
        }

        public override Type EntityType
        {
            get { return typeof(EmployeeHistoryEntity); }
        }

        /// <summary>
        /// Feeds Address, both account entities and then the string fields to Hash, starting from
        /// 37. The computed getters are not hashed separately, since they derive from the nested
        /// entities.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 37;
            Hash(ref hash, Address);
            Hash(ref hash, AccountDetails0);
            Hash(ref hash, AccountDetails1);
            Hash(ref hash, Surname);
            Hash(ref hash, Forename);
            Hash(ref hash, Title);
            Hash(ref hash, DeptReference);
            Hash(ref hash, DepartmentName);
            Hash(ref hash, CCReference);
            Hash(ref hash, CCName);
            Hash(ref hash, PayslipComment);
            Hash(ref hash, NINumber);
            Hash(ref hash, WorksNumber);
            Hash(ref hash, EnterPaymentNotes);
            Hash(ref hash, WorkplacePostCode);

            return hash;
        }

        /// <summary>
        /// Nested entities may be null; the flattened getters below check them before reading, so a
        /// missing entity yields an empty string instead of a NullReferenceException.
        /// </summary>
        public AddressEntity Address { get; set; }
        public ContactDetailsEntity Contact { get; set; }
        public BankAccountEntity AccountDetails0 { get; set; }
        public BankAccountEntity AccountDetails1 { get; set; }

        /// <summary>
        /// Joins Forename and Surname with one space: "Kim" and "Ray" give "Kim Ray". string.Format
        /// writes a null argument as empty, so a missing Surname gives "Kim " with a trailing
        /// space. This property is tagged SpecialFullName rather than Contains.
        /// </summary>
        [IncludeInSearch("Full Name", CheckType.SpecialFullName)]
        public String FullName
        {
            get { return string.Format("{0} {1}", Forename, Surname); }
        }

        [IncludeInSearch("", CheckType.Contains)]
        public String Surname { get; set; }

        [IncludeInSearch("Forenames", CheckType.Contains)]
        public String Forename { get; set; }

        [IncludeInSearch("", CheckType.Contains)]
        public String Title { get; set; }

        [IncludeInSearch("N.I. Number", CheckType.Contains)]
        public String NINumber { get; set; }

        [IncludeInSearch("Works Number", CheckType.Contains)]
        public String WorksNumber { get; set; }

        [IncludeInSearch("Department Reference", CheckType.Contains)]
        public String DeptReference { get; set; }

        [IncludeInSearch("Department Name", CheckType.Contains)]
        public String DepartmentName { get; set; }

        [IncludeInSearch("Cost Centre Reference", CheckType.Contains)]
        public String CCReference { get; set; }

        [IncludeInSearch("Cost Centre Name", CheckType.Contains)]
        public String CCName { get; set; }

        [IncludeInSearch("Payslip Comment", CheckType.Contains)]
        public String PayslipComment { get; set; }

        [IncludeInSearch("Enter Payments Notes", CheckType.Contains)]
        public String EnterPaymentNotes { get; set; }

        /// <summary>
        /// Returns an empty string when Address is null; otherwise it returns Address.Line1 as
        /// stored, which may itself still be null. The remaining address getters follow the same
        /// pattern.
        /// </summary>
        [IncludeInSearch("Address Line 1", CheckType.Contains)]
        public String Address_Line1
        {
            get { return (Address != null) ? Address.Line1 : String.Empty; }
        }


        [IncludeInSearch("Address Line 2", CheckType.Contains)]
        public String Address_Line2
        {
            get { return (Address != null) ? Address.Line2 : String.Empty; }
        }

        [IncludeInSearch("Address Line 3", CheckType.Contains)]
        public String Address_Line3
        {
            get { return (Address != null) ? Address.Line3 : String.Empty; }
        }

        [IncludeInSearch("Address Line 4", CheckType.Contains)]
        public String Address_Line4
        {
            get { return (Address != null) ? Address.Line4 : String.Empty; }
        }

        [IncludeInSearch("Address Line 5", CheckType.Contains)]
        public String Address_Line5
        {
            get { return (Address != null) ? Address.Line5 : String.Empty; }
        }

        [IncludeInSearch("Postcode", CheckType.Contains)]
        public String Address_Postcode
        {
            get { return (Address != null) ? Address.Postcode : String.Empty; }
        }

        /// <summary>
        /// The contact getters guard only Contact itself before reading Email, Fax or Telephone.
        /// </summary>
        [IncludeInSearch("Email", CheckType.Contains)]
        public String Contact_Email
        {
            get { return (Contact != null) ? Contact.Email : String.Empty; }
        }

        [IncludeInSearch("Fax", CheckType.Contains)]
        public String Contact_Fax
        {
            get { return (Contact != null) ? Contact.Fax : String.Empty; }
        }

        [IncludeInSearch("Telephone", CheckType.Contains)]
        public String Contact_Telephone
        {
            get { return (Contact != null) ? Contact.Telephone : String.Empty; }
        }


        /// <summary>
        /// The primary account getters read AccountDetails0 with the same null-to-empty guard used
        /// for Address.
        /// </summary>
        [IncludeInSearch("Primary Account Name", CheckType.Contains)]
        public String AccountDetails0_AccountName
        {
            get { return (AccountDetails0 != null) ? AccountDetails0.AccountName : String.Empty; }
        }

        [IncludeInSearch("Primary Account BACS Reference", CheckType.Contains)]
        public String AccountDetails0_BACSReference
        {
            get { return (AccountDetails0 != null) ? AccountDetails0.BACSReference : String.Empty; }
        }

        [IncludeInSearch("Primary Account Bank Name", CheckType.Contains)]
        public String AccountDetails0_BankName
        {
            get { return (AccountDetails0 != null) ? AccountDetails0.BankName : String.Empty; }
        }

        [IncludeInSearch("Primary Account IBAN", CheckType.Contains)]
        public String AccountDetails0_IBAN
        {
            get { return (AccountDetails0 != null) ? AccountDetails0.IBAN : String.Empty; }
        }

        [IncludeInSearch("Primary Account BIC", CheckType.Contains)]
        public String AccountDetails0_BIC
        {
            get { return (AccountDetails0 != null) ? AccountDetails0.BIC : String.Empty; }
        }

        /// <summary>
        /// Needs both AccountDetails0 and its Address. Because &amp;&amp; short-circuits, Address
        /// is read only when the account exists, and a null at either level gives an empty string.
        /// </summary>
        [IncludeInSearch("Primary Account Adress Line 1", CheckType.Contains)]
        public String AccountDetails0_Address_Line1
        {
            get { return (AccountDetails0 != null && AccountDetails0.Address != null) ? AccountDetails0.Address.Line1 : String.Empty; }
        }

        [IncludeInSearch("Primary Account Address Line 2", CheckType.Contains)]
        public String AccountDetails0_Address_Line2
        {
            get { return (AccountDetails0 != null && AccountDetails0.Address != null) ? AccountDetails0.Address.Line2 : String.Empty; }
        }

        [IncludeInSearch("Primary Account Address Line 3", CheckType.Contains)]
        public String AccountDetails0_Address_Line3
        {
            get { return (AccountDetails0 != null && AccountDetails0.Address != null) ? AccountDetails0.Address.Line3 : String.Empty; }
        }

        [IncludeInSearch("Primary Account Address Line 4", CheckType.Contains)]
        public String AccountDetails0_Address_Line4
        {
            get { return (AccountDetails0 != null && AccountDetails0.Address != null) ? AccountDetails0.Address.Line4 : String.Empty; }
        }

        [IncludeInSearch("Primary Account Address Line 5", CheckType.Contains)]
        public String AccountDetails0_Address_Line5
        {
            get { return (AccountDetails0 != null && AccountDetails0.Address != null) ? AccountDetails0.Address.Line5 : String.Empty; }
        }

        [IncludeInSearch("Primary Account Postcode", CheckType.Contains)]
        public String AccountDetails0_Address_Postcode
        {
            get { return (AccountDetails0 != null && AccountDetails0.Address != null) ? AccountDetails0.Address.Postcode : String.Empty; }
        }

        /// <summary>
        /// The secondary account getters mirror the primary ones, reading AccountDetails1 instead.
        /// </summary>
        [IncludeInSearch("Secondary Account Name", CheckType.Contains)]
        public String AccountDetails1_AccountName
        {
            get { return (AccountDetails1 != null) ? AccountDetails1.AccountName : String.Empty; }
        }

        [IncludeInSearch("Secondary Account BACS Reference", CheckType.Contains)]
        public String AccountDetails1_BACSReference
        {
            get { return (AccountDetails1 != null) ? AccountDetails1.BACSReference : String.Empty; }
        }

        [IncludeInSearch("Secondary Account Bank Name", CheckType.Contains)]
        public String AccountDetails1_BankName
        {
            get { return (AccountDetails1 != null) ? AccountDetails1.BankName : String.Empty; }
        }

        [IncludeInSearch("Secondary Account IBAN", CheckType.Contains)]
        public String AccountDetails1_IBAN
        {
            get { return (AccountDetails1 != null) ? AccountDetails1.IBAN : String.Empty; }
        }

        [IncludeInSearch("Secondary Account BIC", CheckType.Contains)]
        public String AccountDetails1_BIC
        {
            get { return (AccountDetails1 != null) ? AccountDetails1.BIC : String.Empty; }
        }

        /// <summary>
        /// Uses the same two-level guard as the primary account address, over AccountDetails1 and
        /// its Address.
        /// </summary>
        [IncludeInSearch("Secondary Account Address Line 1", CheckType.Contains)]
        public String AccountDetails1_Address_Line1
        {
            get { return (AccountDetails1 != null && AccountDetails1.Address != null) ? AccountDetails1.Address.Line1 : String.Empty; }
        }

        [IncludeInSearch("Secondary Account Address Line 2", CheckType.Contains)]
        public String AccountDetails1_Address_Line2
        {
            get { return (AccountDetails1 != null && AccountDetails1.Address != null) ? AccountDetails1.Address.Line2 : String.Empty; }
        }

        [IncludeInSearch("Secondary Account Address Line 3", CheckType.Contains)]
        public String AccountDetails1_Address_Line3
        {
            get { return (AccountDetails1 != null && AccountDetails1.Address != null) ? AccountDetails1.Address.Line3 : String.Empty; }
        }

        [IncludeInSearch("Secondary Account Address Line 4", CheckType.Contains)]
        public String AccountDetails1_Address_Line4
        {
            get { return (AccountDetails1 != null && AccountDetails1.Address != null) ? AccountDetails1.Address.Line4 : String.Empty; }
        }

        [IncludeInSearch("Secondary Account Address Line 5", CheckType.Contains)]
        public String AccountDetails1_Address_Line5
        {
            get { return (AccountDetails1 != null && AccountDetails1.Address != null) ? AccountDetails1.Address.Line5 : String.Empty; }
        }

        [IncludeInSearch("Secondary Account Postcode", CheckType.Contains)]
        public String AccountDetails1_Address_Postcode
        {
            get { return (AccountDetails1 != null && AccountDetails1.Address != null) ? AccountDetails1.Address.Postcode : String.Empty; }
        }

        /// <summary>
        /// A plain stored string, unlike the computed Address_Postcode above; it is copied in Clone
        /// and passed to Hash.
        /// </summary>
        [IncludeInSearch("Workplace Post Code", CheckType.Contains)]
        public String WorkplacePostCode { get; set; }
    }

    /// <summary>
    /// Job history projection holding employment, notice, grade, title and SSP text, plus an
    /// optional DateTo.
    /// </summary>
    public class EmployeeJobHistory : BaseProjectedDomainEntity<EmployeeJobHistoryIdentifier>
    {
        public EmployeeJobHistory(IState state) : base(state)
        {
        }

        /// <summary>
        /// Copies all ten properties onto a new instance over the same State.
        /// </summary>
        public override Object Clone()
        {
            return new EmployeeJobHistory(State)
            {
                EmploymentDetails = EmploymentDetails, EmploymentPeriod = EmploymentPeriod,
                NoticeDetails = NoticeDetails, NoticePeriod = NoticePeriod, Notes = Notes, Grade = Grade,
                JobTitle = JobTitle, SSPDetails = SSPDetails, SSPTerms = SSPTerms, DateTo = DateTo
            };
        }

        public override Type EntityType
        {
            get { return typeof(EmployeeJobHistoryEntity); }
        }

        /// <summary>
        /// Feeds all ten properties to Hash from the seed 37, with SSPTerms passed before
        /// SSPDetails.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 37;
            Hash(ref hash, EmploymentDetails);
            Hash(ref hash, EmploymentPeriod);
            Hash(ref hash, NoticeDetails);
            Hash(ref hash, NoticePeriod);
            Hash(ref hash, Notes);
            Hash(ref hash, Grade);
            Hash(ref hash, JobTitle);
            Hash(ref hash, SSPTerms);
            Hash(ref hash, SSPDetails);
            Hash(ref hash, DateTo);
            return hash;
        }

        [IncludeInSearch("Employment Details", CheckType.Contains)]
        public String EmploymentDetails { get; set; }

        /// <summary>
        /// EmploymentPeriod has no IncludeInSearch attribute, unlike the strings around it, yet it
        /// is still cloned and hashed.
        /// </summary>
        public String EmploymentPeriod { get; set; }

        [IncludeInSearch("Notice Details", CheckType.Contains)]
        public String NoticeDetails { get; set; }

        [IncludeInSearch("Notice Period", CheckType.Contains)]
        public String NoticePeriod { get; set; }

        [IncludeInSearch("Notes", CheckType.Contains)]
        public String Notes { get; set; }

        [IncludeInSearch("Grade", CheckType.Contains)]
        public String Grade { get; set; }

        [IncludeInSearch("Job Title", CheckType.Contains)]
        public String JobTitle { get; set; }

        [IncludeInSearch("SSP Terms", CheckType.Contains)]
        public String SSPTerms { get; set; }

        [IncludeInSearch("SSP Details", CheckType.Contains)]
        public String SSPDetails { get; set; }

        /// <summary>
        /// Nullable end date that is copied and hashed but carries no search attribute.
        /// </summary>
        public DateTime? DateTo { get; set; }
    }

    /// <summary>
    /// Pension information projection holding only an SD number, tagged with a Contains check.
    /// </summary>
    public class EmployeeGARRADEXPensionInfo : BaseProjectedDomainEntity<EmployeeGARRADEXPensionInfoIdentifier>
    {
        public EmployeeGARRADEXPensionInfo(IState state) : base(state)
        {
        }

        public override Type EntityType
        {
            get { return typeof(EmployeeGARRADEXPensionInfoEntity); }
        }

        /// <summary>
        /// Copies SDNumber alone, over the same State.
        /// </summary>
        public override Object Clone()
        {
            return new EmployeeGARRADEXPensionInfo(State) {SDNumber = SDNumber};
        }

        /// <summary>
        /// Seeds 37 and folds in SDNumber as the only input.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 37;
            Hash(ref hash, SDNumber);
            return hash;
        }

        [IncludeInSearch("SD Number", CheckType.Contains)]
        public String SDNumber { get; set; }
    }

    /// <summary>
    /// Pension projection keyed by EmployeePensionIdentifier and tied to EmployeePensionEntity; it
    /// holds only the scheme reference.
    /// </summary>
    public class EmployeePensions : BaseProjectedDomainEntity<EmployeePensionIdentifier>
    {
        public EmployeePensions(IState state) : base(state)
        {
        }

        public override Type EntityType
        {
            get { return typeof(EmployeePensionEntity); }
        }

        /// <summary>
        /// Copies EmployeeSchemeReference onto a new instance over the same State.
        /// </summary>
        public override Object Clone()
        {
            return new EmployeePensions(State) {EmployeeSchemeReference = EmployeeSchemeReference};
        }

        public override int GetHashCode()
        {
            int hash = 37;
            Hash(ref hash, EmployeeSchemeReference);
            return hash;
        }

        [IncludeInSearch("Employee Scheme Reference", CheckType.Contains)]
        public String EmployeeSchemeReference { get; set; }
    }

    /// <summary>
    /// Personal car projection with four strings, each tagged with a Contains check.
    /// </summary>
    public class EmployeePersonalCars : BaseProjectedDomainEntity<EmployeePersonalCarIdentifier>
    {
        public EmployeePersonalCars(IState state) : base(state)
        {
        }

        public override Type EntityType
        {
            get { return typeof(EmployeePersonalCarEntity); }
        }

        [IncludeInSearch("", CheckType.Contains)]
        public String Registration { get; set; }

        [IncludeInSearch("", CheckType.Contains)]
        public String Make { get; set; }

        [IncludeInSearch("", CheckType.Contains)]
        public String Model { get; set; }

        [IncludeInSearch("", CheckType.Contains)]
        public String Colour { get; set; }

        /// <summary>
        /// Copies all four strings onto a new instance over the same State.
        /// </summary>
        public override Object Clone()
        {
            return new EmployeePersonalCars(State) {Registration = Registration, Make = Make, Model = Model, Colour = Colour};
        }

        /// <summary>
        /// Feeds Registration, Make, Model and Colour to Hash in declaration order, starting from
        /// 37.
        /// </summary>
        public override int GetHashCode()
        {
           int hash = 37;
            Hash(ref hash, Registration);
            Hash(ref hash, Make);
            Hash(ref hash, Model);
            Hash(ref hash, Colour);
            return hash;
        }
    }

    /// <summary>
    /// Statutory payment projection holding the payment type, the dates work ended and resumed, and
    /// the partner's names and NI number.
    /// </summary>
    public class EmployeeStatutory : BaseProjectedDomainEntity<EmployeeStatutoryIdentifier>
    {
        public EmployeeStatutory(IState state) : base(state)
        {
        }

        public override Type EntityType
        {
            get { return typeof(EmployeeStatutoryEntity); }
        }

        /// <summary>
        /// Joins PartnerForenames and PartnerSurname with one space, in the same way as
        /// EmployeeHistory.FullName, so a null part becomes empty in the result.
        /// </summary>
        [IncludeInSearch("Partner Full Name", CheckType.SpecialFullName)]
        public String FullName
        {
            get { return string.Format("{0} {1}", PartnerForenames, PartnerSurname); }
        }

        /// <summary>
        /// PaymentType and the two dates below carry no IncludeInSearch attribute.
        /// </summary>
        public StatutoryPaymentType PaymentType { get; set; }

        public DateTime? EndedWorkDate { get; set; }

        public DateTime? ReturnedWorkDate { get; set; }

        [IncludeInSearch("Partner Forenames", CheckType.Contains)]
        public String PartnerForenames { get; set; }

        [IncludeInSearch("Partner N.I. Number", CheckType.Contains)]
        public String PartnerNINumber { get; set; }

        [IncludeInSearch("Partner Surname", CheckType.Contains)]
        public String PartnerSurname { get; set; }

        /// <summary>
        /// Copies the three partner strings only; PaymentType, EndedWorkDate and ReturnedWorkDate
        /// are not set, so the copy holds their default values.
        /// </summary>
        public override Object Clone()
        {
            return new EmployeeStatutory(State) {PartnerForenames = PartnerForenames, PartnerSurname = PartnerSurname, PartnerNINumber = PartnerNINumber};
        }

        /// <summary>
        /// Feeds only the three partner strings to Hash, starting from 37, so PaymentType and the
        /// dates do not affect the result.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 37;
            Hash(ref hash, PartnerForenames);
            Hash(ref hash, PartnerSurname);
            Hash(ref hash, PartnerNINumber);
            return hash;
        }
    }
}
