/*
 * Holds one row of the view_adhocreport source as a mutable object whose properties carry column
 * names through AccessColumnSource attributes, alongside an identifier and a company parent
 * identifier kept in two private fields. The constructor seeds most numeric columns with 0,
 * NextPayElementID with 10000, two string columns with "Month" and three Boolean columns with
 * false, and leaves the other nullable columns null. Validate reports a null UID itself and then
 * passes the entity and its context on to EntityValidator. Clone copies every column property into
 * a new instance that keeps its own fresh identifiers, and GetHashCode folds the same properties,
 * in declaration order, through Entity.Hash.
 */
namespace SDK.DomainServices
{
	using System;
	using System.ComponentModel.DataAnnotations;
	using System.Collections.Generic;
	using SDK.CrossCutting;
	using SDK.DomainServices.Interfaces;
	using System.Linq.Expressions;
	using LinqSpecs;

	/// <summary>
	/// The table name here and the column name on each property are data for whatever reads these
	/// attributes; the class itself reads none of them. MetadataType names
	/// ViewAdHocReportEntityMetadata as the DataAnnotations metadata class, whose member attributes
	/// DataAnnotations-aware code can associate with the same-named properties here. All properties
	/// are virtual, so a subclass can intercept reads and writes, including the assignments the
	/// constructor makes.
	/// </summary>
	[AccessTableSource("view_adhocreport")]

	[MetadataType(typeof(ViewAdHocReportEntityMetadata))]
	public class ViewAdHocReportEntity : IDomainEntity
	{
        /// <summary>
        /// Exposes the uid field through the IIdentifier interface. Reads return the field as it
        /// stands, which is a fresh ViewAdHocReportIdentifier from the field initializer until
        /// another value or null is assigned.
        /// </summary>
        public virtual SDK.CrossCutting.IIdentifier UID
        {
            get
            {
                return this.uid;
            }
            set
            {
                // The explicit cast is a reference conversion. Null passes through and clears uid,
                // which makes Validate report a missing UID. Any IIdentifier whose runtime type is
                // neither ViewAdHocReportIdentifier nor a subclass of it throws
                // InvalidCastException and leaves the old identifier in place. Keep this cast, the
                // field type and IdentityType naming the same class.
                this.uid = (ViewAdHocReportIdentifier)value;
            }
        }

        public virtual SDK.CrossCutting.IParentIdentifier Parent
        {
            get
            {
                // Returns the parent field, which starts as a new CompanyIdentifier from its
                // initializer, the same type ParentIdentityType reports. Clone does not copy it,
                // so a clone carries its own new CompanyIdentifier.
                return this.parent;
            }
            set
            {
                if (this.uid == null)
                {
                    this.uid = (ViewAdHocReportIdentifier)(new ViewAdHocReportIdentifier());
                }
            }
        }

        public virtual bool HasParent
        {
            get
            {
                // The answer is the constant true and does not depend on the parent field, so
                // callers that branch on HasParent treat every instance as having a parent.
                return true;
            }
        } 

        public virtual Type IdentityType
        {
            get
            {
                // Reports the same class the uid field is declared as and the UID setter casts to,
                // so these three must change together.
                return typeof(ViewAdHocReportIdentifier);
            }
        }

        // parent
        public virtual Type ParentIdentityType
        {
            get
            {
                // Matches the declared type of the parent field; as with IdentityType, changing
                // that field's type means changing this return value too.
                return typeof(CompanyIdentifier);
            }
        }

        /// <summary>
        /// Built as an iterator, so nothing runs until the result is enumerated, and each
        /// enumeration repeats the checks. The sequence is this class's own UID result, if the
        /// check fails, followed by everything EntityValidator.Validate yields for this entity and
        /// the given context, in that order. A caller that stops after the first result never
        /// reaches EntityValidator.
        /// </summary>
        public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
            // UID reads the uid field, which is non-null after construction, so this branch fires
            // only after null has been assigned through the UID setter.
            if (this.UID == null)
            {
                // The result names the UID member and carries its null value and the current
                // Parent. It does not end the iteration: with UID set to null the caller receives
                // this result first and then the EntityValidator results.
                yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
            }

            // validationContext is handed on unchanged, and this method adds no check beyond the
            // UID test, so any further results come from EntityValidator.
            foreach (var result in EntityValidator.Validate(this, validationContext))
            {
                yield return result;
            }
        }

		/// <summary>
		/// Initialized for each instance, so a new entity already has a non-null UID and passes the
		/// UID check in Validate. Clone builds its copy through the constructor, so the copy gets
		/// its own new identifier rather than this one.
		/// </summary>
		private ViewAdHocReportIdentifier uid = new ViewAdHocReportIdentifier();

		/// <summary>
		/// Being private and assigned only by its initializer, it stays the same object for the
		/// entity's lifetime, and Parent returns it.
		/// </summary>
		private CompanyIdentifier parent = new CompanyIdentifier();

        /*****************/
        /* Default Value */
        /*****************/
        public ViewAdHocReportEntity()
		{
			// Only a subset of columns gets a default: the numeric columns listed here start at 0,
			// NextPayElementID at 10000, SalaryEvery and ContractedHoursFrequency at "Month", and
			// three Boolean columns at false. Every date, most strings, BOOL1 to BOOL7, OnHoldFlag
			// and the other unlisted columns start null. Because the setters are virtual, an
			// override in a subclass runs for each of these assignments before that subclass's own
			// constructor body.
			this.UserID = (System.Int32?)0;

			// The casts turn the integer literal into the property's nullable type, so Value1
			// through Value8 read 0.0 rather than null on a new entity. Clone later overwrites
			// them with whatever the source holds, null included.
			this.Value1 = (System.Double?)0;

			this.Value2 = (System.Double?)0;

			this.Value3 = (System.Double?)0;

			this.Value4 = (System.Double?)0;

			this.Value5 = (System.Double?)0;

			this.Value6 = (System.Double?)0;

			this.Value7 = (System.Double?)0;

			this.Value8 = (System.Double?)0;

			// DepartmentReference and CostCentreReference start at 0, while CCReference, a string,
			// is left null.
			this.DepartmentReference = (System.Int32?)0;

			this.CostCentreReference = (System.Int32?)0;

			// NoOfDaysHolAccrued is defaulted, but DaysHolAccruedToDate, a DateTime?, is not and
			// starts null.
			this.NoOfDaysHolAccrued = (System.Double?)0;

			// Int16? columns such as DirectorStatus, Sensitivity and PayStatus get 0 through an
			// Int16? cast. AccomodationStatus is the one Int16? column not listed, so it alone
			// starts null.
			this.DirectorStatus = (System.Int16?)0;

			this.Sensitivity = (System.Int16?)0;

			this.PayStatus = (System.Int16?)0;

			this.HolReference = (System.Int16?)0;

			// The four HolDays columns all start at 0, as do the four HolHours columns set further
			// down. Each is seeded on its own, so the class keeps no arithmetic link among them.
			this.HolDaysBF = (System.Double?)0;

			this.HolDaysTaken = (System.Double?)0;

			this.HolDaysRemain = (System.Double?)0;

			this.HolDaysBooked = (System.Double?)0;

			this.WaitDays = (System.Int16?)0;

			this.SSPBand = (System.Int16?)0;

			// NextPayElementID is the only numeric column seeded with something other than 0. A
			// new entity reads 10000 here, and that value also flows into GetHashCode until it is
			// changed.
			this.NextPayElementID = (System.Int32?)10000;

			this.SLRPriority = (System.Int16?)0;

			this.SLRProtEarnings = (System.Double?)0;

			// SLRPriority, SLRProtEarnings and the two PGLR values are defaulted, while
			// SLRFromDate, SLRToDate, PGLRFromDate and PGLRToDate are not, so a new entity has
			// numbers but null dates for both groups.
			this.PGLRPriority = (System.Int16?)0;

			this.PGLRProtEarnings = (System.Double?)0;

			this.HolidayFundToAccrue = (System.Double?)0;

			this.EmployeeEntitlement = (System.Double?)0;

			this.EmployeeEntitlementToDate = (System.Double?)0;

			// PensionableSalary starts at 0 while PensSalEffectiveDate, the date column next to
			// it, is left null.
			this.PensionableSalary = (System.Double?)0;

			this.LastNICatForm = (System.Int16?)0;

			this.LastWeekAveCalc = (System.Int32?)0;

			this.BasicSalary = (System.Double?)0;

			// SalaryEvery is one of only two string columns given a default. A Clone of an entity
			// whose SalaryEvery was set to null yields null, not "Month", because the clone's
			// object initializer runs after this constructor.
			this.SalaryEvery = (System.String)"Month";

			// SspAverage8WeeksPay is seeded with 0, while UseManualSSPAverage, an Int32?, is not
			// seeded and starts null.
			this.SspAverage8WeeksPay = (System.Double?)0;

			this.InitialForm = (System.Int16?)0;

			this.P46Statements = (System.Int16?)0;

			this.TCIssueNumber = (System.Int16?)0;

			this.HolHoursBF = (System.Double?)0;

			this.HolHoursTaken = (System.Double?)0;

			this.HolHoursRemain = (System.Double?)0;

			this.HolHoursBooked = (System.Double?)0;

			this.ManualHolidayEntitlement = (System.Double?)0;

			this.ManualEmployeeEntitlement = (System.Double?)0;

			this.ContractedHours = (System.Double?)0;

			// ContractedHoursFrequency gets the same "Month" literal as SalaryEvery;
			// ContractedHours just above starts at 0.
			this.ContractedHoursFrequency = (System.String)"Month";

			this.HolDaysCF = (System.Double?)0;

			this.HolHoursCF = (System.Double?)0;

			// The two BookedThisPayPeriod columns are the last Double? values seeded here, each at
			// 0. AnnualPension is the only Double? column the constructor does not seed.
			this.HolDaysBookedThisPayPeriod = (System.Double?)0;

			this.HolHoursBookedThisPayPeriod = (System.Double?)0;

			// EmpPeriodDuration starts at 0 while EmpPeriodUntilDate and EmpPeriodTimeScale start
			// null.
			this.EmpPeriodDuration = (System.Int16?)0;

			// EEACitizen, Epm6Scheme and RecentlyBereaved are plain bool properties, so these
			// assignments restate the value they would already hold. ContactPermissionConfirmed,
			// also a plain bool, is not listed and reads false for the same reason.
			this.EEACitizen = (System.Boolean)false;

			this.Epm6Scheme = (System.Boolean)false;

			this.RecentlyBereaved = (System.Boolean)false;
		}

		// UserID
        [AccessColumnSource("UserID")]
		public virtual System.Int32? UserID
		{
			// UserID starts at 0 from the constructor, so a fresh entity reads 0 rather than null.
			// It is the first value folded into GetHashCode after the seed.
			get;
			set;
		}

		// Date1
        [AccessColumnSource("Date1")]
		public virtual System.DateTime? Date1
		{
			// Date1 through Date7 have no constructor default and start null. Like every column
			// here they are copied by Clone and fed to Entity.Hash.
			get;
			set;
		}

		// Date2
        [AccessColumnSource("Date2")]
		public virtual System.DateTime? Date2
		{
			get;
			set;
		}

		// Date3
        [AccessColumnSource("Date3")]
		public virtual System.DateTime? Date3
		{
			get;
			set;
		}

		// Date4
        [AccessColumnSource("Date4")]
		public virtual System.DateTime? Date4
		{
			get;
			set;
		}

		// Date5
        [AccessColumnSource("Date5")]
		public virtual System.DateTime? Date5
		{
			get;
			set;
		}

		// Date6
        [AccessColumnSource("Date6")]
		public virtual System.DateTime? Date6
		{
			get;
			set;
		}

		// Date7
        [AccessColumnSource("Date7")]
		public virtual System.DateTime? Date7
		{
			get;
			set;
		}

		// Text1
        [AccessColumnSource("Text1")]
		public virtual System.String Text1
		{
			// Text1 through Text9 start null. Strings are immutable, so a Clone that shares these
			// string instances with the original cannot let a change to one entity show up in the
			// other.
			get;
			set;
		}

		// Text2
        [AccessColumnSource("Text2")]
		public virtual System.String Text2
		{
			get;
			set;
		}

		// Text3
        [AccessColumnSource("Text3")]
		public virtual System.String Text3
		{
			get;
			set;
		}

		// Text4
        [AccessColumnSource("Text4")]
		public virtual System.String Text4
		{
			get;
			set;
		}

		// Text5
        [AccessColumnSource("Text5")]
		public virtual System.String Text5
		{
			get;
			set;
		}

		// Text6
        [AccessColumnSource("Text6")]
		public virtual System.String Text6
		{
			get;
			set;
		}

		// Text7
        [AccessColumnSource("Text7")]
		public virtual System.String Text7
		{
			get;
			set;
		}

		// Text8
        [AccessColumnSource("Text8")]
		public virtual System.String Text8
		{
			get;
			set;
		}

		// Text9
        [AccessColumnSource("Text9")]
		public virtual System.String Text9
		{
			get;
			set;
		}

		// Value1
        [AccessColumnSource("Value1")]
		public virtual System.Double? Value1
		{
			// Value1 through Value8 are Double? columns seeded with 0 by the constructor, unlike
			// the Date and Text columns beside them.
			get;
			set;
		}

		// Value2
        [AccessColumnSource("Value2")]
		public virtual System.Double? Value2
		{
			get;
			set;
		}

		// Value3
        [AccessColumnSource("Value3")]
		public virtual System.Double? Value3
		{
			get;
			set;
		}

		// Value4
        [AccessColumnSource("Value4")]
		public virtual System.Double? Value4
		{
			get;
			set;
		}

		// Value5
        [AccessColumnSource("Value5")]
		public virtual System.Double? Value5
		{
			get;
			set;
		}

		// Value6
        [AccessColumnSource("Value6")]
		public virtual System.Double? Value6
		{
			get;
			set;
		}

		// Value7
        [AccessColumnSource("Value7")]
		public virtual System.Double? Value7
		{
			get;
			set;
		}

		// Value8
        [AccessColumnSource("Value8")]
		public virtual System.Double? Value8
		{
			get;
			set;
		}

		// BOOL1
        [AccessColumnSource("BOOL1")]
		public virtual System.Int32? BOOL1
		{
			// BOOL1 through BOOL7 are typed as nullable Int32, not bool, and the constructor
			// leaves them null, so readers must handle null as well as any integer value.
			get;
			set;
		}

		// BOOL2
        [AccessColumnSource("BOOL2")]
		public virtual System.Int32? BOOL2
		{
			get;
			set;
		}

		// BOOL3
        [AccessColumnSource("BOOL3")]
		public virtual System.Int32? BOOL3
		{
			get;
			set;
		}

		// BOOL4
        [AccessColumnSource("BOOL4")]
		public virtual System.Int32? BOOL4
		{
			get;
			set;
		}

		// BOOL5
        [AccessColumnSource("BOOL5")]
		public virtual System.Int32? BOOL5
		{
			get;
			set;
		}

		// BOOL6
        [AccessColumnSource("BOOL6")]
		public virtual System.Int32? BOOL6
		{
			get;
			set;
		}

		// BOOL7
        [AccessColumnSource("BOOL7")]
		public virtual System.Int32? BOOL7
		{
			get;
			set;
		}

		// SURNAME
        [AccessColumnSource("Surname")]
		public virtual System.String Surname
		{
			// Surname, Forename, Title and Initials are plain strings with no default and start
			// null.
			get;
			set;
		}

		// FORENAME
        [AccessColumnSource("Forename")]
		public virtual System.String Forename
		{
			get;
			set;
		}

		// TITLE
        [AccessColumnSource("Title")]
		public virtual System.String Title
		{
			get;
			set;
		}

		// INITIALS
        [AccessColumnSource("Initials")]
		public virtual System.String Initials
		{
			get;
			set;
		}

        // TITLEANDNAME
        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("TitleAndName")]
		public virtual System.String TitleAndName
		{
			get;
			set;
		}

		// ADDRESS1
        [AccessColumnSource("Address1")]
		public virtual System.String Address1
		{
			// The five Address lines and Postcode have no default and start null. Clone copies
			// each one, and a null one is passed to Entity.Hash as null.
			get;
			set;
		}

		// ADDRESS2
        [AccessColumnSource("Address2")]
		public virtual System.String Address2
		{
			get;
			set;
		}

		// ADDRESS3
        [AccessColumnSource("Address3")]
		public virtual System.String Address3
		{
			get;
			set;
		}

		// ADDRESS4
        [AccessColumnSource("Address4")]
		public virtual System.String Address4
		{
			get;
			set;
		}

		// ADDRESS5
        [AccessColumnSource("Address5")]
		public virtual System.String Address5
		{
			get;
			set;
		}

		// POSTCODE
        [AccessColumnSource("Postcode")]
		public virtual System.String Postcode
		{
			get;
			set;
		}

        // COUNTRYCODE
        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("CountryCode")]
		public virtual System.String CountryCode
		{
			get;
			set;
		}

		// EMAILADDRESS
        [AccessColumnSource("EmailAddress")]
		public virtual System.String EmailAddress
		{
			get;
			set;
		}

		// TELEPHONE
        [AccessColumnSource("Telephone")]
		public virtual System.String Telephone
		{
			get;
			set;
		}

		// GENDER
        [AccessColumnSource("Gender")]
		public virtual System.String Gender
		{
			get;
			set;
		}

		// MARITALSTATUS
        [AccessColumnSource("MaritalStatus")]
		public virtual System.String MaritalStatus
		{
			get;
			set;
		}

		// DATEOFBIRTH
        [AccessColumnSource("DateOfBirth")]
		public virtual System.DateTime? DateOfBirth
		{
			// DateOfBirth, like every DateTime? column in the class, starts null.
			get;
			set;
		}

		// NINUMBER
        [AccessColumnSource("NINumber")]
		public virtual System.String NINumber
		{
			get;
			set;
		}

		// ONHOLDFLAG
        [AccessColumnSource("OnHoldFlag")]
		public virtual System.Int32? OnHoldFlag
		{
			// OnHoldFlag is a nullable Int32 left null by the constructor. So are DirectorFlag,
			// UseAttachTables and the other Int32? columns, apart from UserID,
			// DepartmentReference, CostCentreReference, LastWeekAveCalc and NextPayElementID.
			get;
			set;
		}

		// WORKSNUMBER
        [AccessColumnSource("WorksNumber")]
		public virtual System.String WorksNumber
		{
			get;
			set;
		}

		// CONTACT
        [AccessColumnSource("Contact")]
		public virtual System.String Contact
		{
			get;
			set;
		}

		// RELATIONSHIP
        [AccessColumnSource("Relationship")]
		public virtual System.String Relationship
		{
			get;
			set;
		}

		// CONTACTTEL
        [AccessColumnSource("ContactTel")]
		public virtual System.String ContactTel
		{
			get;
			set;
		}

		// DEPARTMENTREFERENCE
        [AccessColumnSource("DepartmentReference")]
		public virtual System.Int32? DepartmentReference
		{
			// DepartmentReference starts at 0 rather than null, so a 0 here on a new entity does
			// not show that anything assigned it.
			get;
			set;
		}

		// COSTCENTREREFERENCE
        [AccessColumnSource("CostCentreReference")]
		public virtual System.Int32? CostCentreReference
		{
			get;
			set;
		}

		// CCREFERENCE
        [AccessColumnSource("CCReference")]
		public virtual System.String CCReference
		{
			get;
			set;
		}

		// WORKSTARTDATE
        [AccessColumnSource("WorkStartDate")]
		public virtual System.DateTime? WorkStartDate
		{
			// WorkStartDate, WorkEndDate and WorkReturnedDate are independent nullable dates.
			// Nothing in this class orders or compares them, so an end date earlier than a start
			// date is stored as given.
			get;
			set;
		}

		// WORKENDDATE
        [AccessColumnSource("WorkEndDate")]
		public virtual System.DateTime? WorkEndDate
		{
			get;
			set;
		}

		// WORKRETURNEDDATE
        [AccessColumnSource("WorkReturnedDate")]
		public virtual System.DateTime? WorkReturnedDate
		{
			get;
			set;
		}

		// DIRECTORFLAG
        [AccessColumnSource("DirectorFlag")]
		public virtual System.Int32? DirectorFlag
		{
			get;
			set;
		}

		// QDPATTERNSTARTDATE
        [AccessColumnSource("QDPatternStartDate")]
		public virtual System.DateTime? QDPatternStartDate
		{
			get;
			set;
		}

		// DAYSHOLACCRUEDTODATE
        [AccessColumnSource("DaysHolAccruedToDate")]
		public virtual System.DateTime? DaysHolAccruedToDate
		{
			get;
			set;
		}

		// NOOFDAYSHOLACCRUED
        [AccessColumnSource("NoOfDaysHolAccrued")]
		public virtual System.Double? NoOfDaysHolAccrued
		{
			get;
			set;
		}

		// DIRECTORSTATUS
        [AccessColumnSource("DirectorStatus")]
		public virtual System.Int16? DirectorStatus
		{
			get;
			set;
		}

		// SENSITIVITY
        [AccessColumnSource("Sensitivity")]
		public virtual System.Int16? Sensitivity
		{
			get;
			set;
		}

		// ANALYSIS1
        [AccessColumnSource("Analysis1")]
		public virtual System.String Analysis1
		{
			// Analysis1 to Analysis5 are strings with no default, so they start null.
			get;
			set;
		}

		// ANALYSIS2
        [AccessColumnSource("Analysis2")]
		public virtual System.String Analysis2
		{
			get;
			set;
		}

		// ANALYSIS3
        [AccessColumnSource("Analysis3")]
		public virtual System.String Analysis3
		{
			get;
			set;
		}

		// ANALYSIS4
        [AccessColumnSource("Analysis4")]
		public virtual System.String Analysis4
		{
			get;
			set;
		}

		// ANALYSIS5
        [AccessColumnSource("Analysis5")]
		public virtual System.String Analysis5
		{
			get;
			set;
		}

		// DATEDIRSHIPBEGAN
        [AccessColumnSource("DateDirshipBegan")]
		public virtual System.DateTime? DateDirshipBegan
		{
			get;
			set;
		}

		// PAYSTATUS
        [AccessColumnSource("PayStatus")]
		public virtual System.Int16? PayStatus
		{
			get;
			set;
		}

		// USEATTACHTABLES
        [AccessColumnSource("UseAttachTables")]
		public virtual System.Int32? UseAttachTables
		{
			get;
			set;
		}

		// BRIEFNOTES
        [AccessColumnSource("BriefNotes")]
		public virtual System.String BriefNotes
		{
			get;
			set;
		}

		// PATTERNSTARTDATE
        [AccessColumnSource("PatternStartDate")]
		public virtual System.DateTime? PatternStartDate
		{
			get;
			set;
		}

		// DECEASED
        [AccessColumnSource("Deceased")]
		public virtual System.String Deceased
		{
			// Deceased is held as a string, not a Boolean, and starts null.
			get;
			set;
		}

		// COUNTRY
        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Country")]
		public virtual System.String Country
		{
			get;
			set;
		}

		// MOBILETELEPHONE
        [AccessColumnSource("MobileTelephone")]
		public virtual System.String MobileTelephone
		{
			get;
			set;
		}

		// DISABLED
        [AccessColumnSource("Disabled")]
		public virtual System.Int32? Disabled
		{
			// Disabled is a nullable Int32 with no default, so it reads null on a new entity.
			get;
			set;
		}

		// NATIONALITY
        [AccessColumnSource("Nationality")]
		public virtual System.String Nationality
		{
			get;
			set;
		}

		// ETHNICORIGIN
        [AccessColumnSource("EthnicOrigin")]
		public virtual System.String EthnicOrigin
		{
			get;
			set;
		}

		// CONTACTADDRESS1
        [AccessColumnSource("ContactAddress1")]
		public virtual System.String ContactAddress1
		{
			// ContactAddress1 to ContactAddress5 and the other Contact columns are strings kept
			// apart from Address1 to Address5, and none is defaulted.
			get;
			set;
		}

		// CONTACTADDRESS2
        [AccessColumnSource("ContactAddress2")]
		public virtual System.String ContactAddress2
		{
			get;
			set;
		}

		// CONTACTADDRESS3
        [AccessColumnSource("ContactAddress3")]
		public virtual System.String ContactAddress3
		{
			get;
			set;
		}

		// CONTACTADDRESS4
        [AccessColumnSource("ContactAddress4")]
		public virtual System.String ContactAddress4
		{
			get;
			set;
		}

		// CONTACTADDRESS5
        [AccessColumnSource("ContactAddress5")]
		public virtual System.String ContactAddress5
		{
			get;
			set;
		}

		// CONTACTPOSTCODE
        [AccessColumnSource("ContactPostcode")]
		public virtual System.String ContactPostcode
		{
			get;
			set;
		}

		// CONTACTMOBILE
        [AccessColumnSource("ContactMobile")]
		public virtual System.String ContactMobile
		{
			get;
			set;
		}

		// CONTACTEMAIL
        [AccessColumnSource("ContactEmail")]
		public virtual System.String ContactEmail
		{
			get;
			set;
		}

		// CONTACTPERMISSIONCONFIRMED
        [AccessColumnSource("ContactPermissionConfirmed")]
		public virtual System.Boolean ContactPermissionConfirmed
		{
			// ContactPermissionConfirmed is a non-nullable bool, one of four in the class, so it
			// can never hold null. It is not set in the constructor and reads false by default,
			// and Clone copies its value like any other column.
			get;
			set;
		}

		// PREVIOUSSURNAME
        [AccessColumnSource("PreviousSurname")]
		public virtual System.String PreviousSurname
		{
			get;
			set;
		}

		// PAYMENTMETHOD
        [AccessColumnSource("PaymentMethod")]
		public virtual System.String PaymentMethod
		{
			get;
			set;
		}

		// PAYMENTPERIOD
        [AccessColumnSource("PaymentPeriod")]
		public virtual System.String PaymentPeriod
		{
			get;
			set;
		}

		// MANUALNICFLAG
        [AccessColumnSource("ManualNICFlag")]
		public virtual System.Int32? ManualNICFlag
		{
			get;
			set;
		}

		// MANUALSSPFLAG
        [AccessColumnSource("ManualSSPFlag")]
		public virtual System.Int32? ManualSSPFlag
		{
			get;
			set;
		}

		// HOLREFERENCE
        [AccessColumnSource("HolReference")]
		public virtual System.Int16? HolReference
		{
			get;
			set;
		}

		// HOLDAYSBF
        [AccessColumnSource("HolDaysBF")]
		public virtual System.Double? HolDaysBF
		{
			// HolDaysBF starts at 0, as do HolDaysTaken, HolDaysRemain and HolDaysBooked. The
			// class computes none of them from the others.
			get;
			set;
		}

		// HOLDAYSTAKEN
        [AccessColumnSource("HolDaysTaken")]
		public virtual System.Double? HolDaysTaken
		{
			get;
			set;
		}

		// HOLDAYSREMAIN
        [AccessColumnSource("HolDaysRemain")]
		public virtual System.Double? HolDaysRemain
		{
			get;
			set;
		}

		// HOLDAYSBOOKED
        [AccessColumnSource("HolDaysBooked")]
		public virtual System.Double? HolDaysBooked
		{
			get;
			set;
		}

		// NICHOLENTITLEFLAG
        [AccessColumnSource("NICHolEntitleFlag")]
		public virtual System.Int32? NICHolEntitleFlag
		{
			// The four NICHol flag columns are nullable Int32 values left null by the constructor,
			// and the class gives no meaning to any particular number stored in them.
			get;
			set;
		}

		// NICHOLCERTIFFLAG
        [AccessColumnSource("NICHolCertifFlag")]
		public virtual System.Int32? NICHolCertifFlag
		{
			get;
			set;
		}

		// NICHOL13WKFLAG
        [AccessColumnSource("NICHol13WkFlag")]
		public virtual System.Int32? NICHol13WkFlag
		{
			get;
			set;
		}

		// NICHOLCONOUTFLAG
        [AccessColumnSource("NICHolConOutFlag")]
		public virtual System.Int32? NICHolConOutFlag
		{
			get;
			set;
		}

		// LASTPROCESSEDDATE
        [AccessColumnSource("LastProcessedDate")]
		public virtual System.DateTime? LastProcessedDate
		{
			get;
			set;
		}

		// LASTPOSTINGNLDATE
        [AccessColumnSource("LastPostingNLDate")]
		public virtual System.DateTime? LastPostingNLDate
		{
			get;
			set;
		}

		// FINALPAYDATEFLAG
        [AccessColumnSource("FinalPayDateFlag")]
		public virtual System.Int32? FinalPayDateFlag
		{
			get;
			set;
		}

		// WAITDAYS
        [AccessColumnSource("WaitDays")]
		public virtual System.Int16? WaitDays
		{
			get;
			set;
		}

		// SSPBAND
        [AccessColumnSource("SSPBand")]
		public virtual System.Int16? SSPBand
		{
			get;
			set;
		}

		// SSPTRANSFLAG
        [AccessColumnSource("SSPTransFlag")]
		public virtual System.Int32? SSPTransFlag
		{
			get;
			set;
		}

		// SSPEXCLFLAG
        [AccessColumnSource("SSPExclFlag")]
		public virtual System.Int32? SSPExclFlag
		{
			get;
			set;
		}

		// STARTPIWDATE
        [AccessColumnSource("StartPIWDate")]
		public virtual System.DateTime? StartPIWDate
		{
			// StartPIWDate and EndPIWDate are independent nullable dates with no default, and the
			// class does not check that one precedes the other.
			get;
			set;
		}

		// ENDPIWDATE
        [AccessColumnSource("EndPIWDate")]
		public virtual System.DateTime? EndPIWDate
		{
			get;
			set;
		}

		// TAXCODE
        [AccessColumnSource("TaxCode")]
		public virtual System.String TaxCode
		{
			get;
			set;
		}

		// WK1BASISFLAG
        [AccessColumnSource("Wk1BasisFlag")]
		public virtual System.Int32? Wk1BasisFlag
		{
			get;
			set;
		}

        // NICAT
        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("NICat")]
		public virtual System.String NICat
		{
			get;
			set;
		}

		// NICONT
        [AccessColumnSource("NICont")]
		public virtual System.Int32? NICont
		{
			get;
			set;
		}

		// LASTCALCULATEDDATE
        [AccessColumnSource("LastCalculatedDate")]
		public virtual System.DateTime? LastCalculatedDate
		{
			get;
			set;
		}

		// NEXTPAYELEMENTID
        [AccessColumnSource("NextPayElementID")]
		public virtual System.Int32? NextPayElementID
		{
			// NextPayElementID starts at 10000, the one numeric default that is not 0. A clone
			// copies the source value, which may differ from 10000 or be null.
			get;
			set;
		}

		// SLRFROMDATE
        [AccessColumnSource("SLRFromDate")]
		public virtual System.DateTime? SLRFromDate
		{
			get;
			set;
		}

		// SLRTODATE
        [AccessColumnSource("SLRToDate")]
		public virtual System.DateTime? SLRToDate
		{
			get;
			set;
		}

		// SLRPRIORITY
        [AccessColumnSource("SLRPriority")]
		public virtual System.Int16? SLRPriority
		{
			// SLRPriority and SLRProtEarnings start at 0, while SLRFromDate and SLRToDate above
			// start null.
			get;
			set;
		}

		// SLRPROTEARNINGS
        [AccessColumnSource("SLRProtEarnings")]
		public virtual System.Double? SLRProtEarnings
		{
			get;
			set;
		}

		// PGLRFROMDATE
        [AccessColumnSource("PGLRFromDate")]
		public virtual System.DateTime? PGLRFromDate
		{
			get;
			set;
		}

		// PGLRTODATE
        [AccessColumnSource("PGLRToDate")]
		public virtual System.DateTime? PGLRToDate
		{
			get;
			set;
		}

		// PGLRPRIORITY
        [AccessColumnSource("PGLRPriority")]
		public virtual System.Int16? PGLRPriority
		{
			// The PGLR columns mirror the SLR ones: priority and earnings default to 0, and the
			// dates stay null.
			get;
			set;
		}

		// PGLRPROTEARNINGS
        [AccessColumnSource("PGLRProtEarnings")]
		public virtual System.Double? PGLRProtEarnings
		{
			get;
			set;
		}

		// HOLIDAYFUNDTOACCRUE
        [AccessColumnSource("HolidayFundToAccrue")]
		public virtual System.Double? HolidayFundToAccrue
		{
			get;
			set;
		}

		// EMPLOYEEENTITLEMENT
        [AccessColumnSource("EmployeeEntitlement")]
		public virtual System.Double? EmployeeEntitlement
		{
			get;
			set;
		}

		// EMPLOYEEENTITLEMENTTODATE
        [AccessColumnSource("EmployeeEntitlementToDate")]
		public virtual System.Double? EmployeeEntitlementToDate
		{
			get;
			set;
		}

		// PAYSLIPCOMMENT
        [AccessColumnSource("PayslipComment")]
		public virtual System.String PayslipComment
		{
			get;
			set;
		}

		// PAYBYNET
        [AccessColumnSource("PayByNet")]
		public virtual System.Int32? PayByNet
		{
			get;
			set;
		}

		// PENSIONABLESALARY
        [AccessColumnSource("PensionableSalary")]
		public virtual System.Double? PensionableSalary
		{
			get;
			set;
		}

		// PENSSALEFFECTIVEDATE
        [AccessColumnSource("PensSalEffectiveDate")]
		public virtual System.DateTime? PensSalEffectiveDate
		{
			get;
			set;
		}

		// LASTNICATFORM
        [AccessColumnSource("LastNICatForm")]
		public virtual System.Int16? LastNICatForm
		{
			get;
			set;
		}

		// LASTWEEKAVECALC
        [AccessColumnSource("LastWeekAveCalc")]
		public virtual System.Int32? LastWeekAveCalc
		{
			// LastWeekAveCalc is one of the Int32? columns the constructor seeds with 0.
			// LastNICatForm, an Int16?, is also seeded with 0.
			get;
			set;
		}

		// BASICSALARY
        [AccessColumnSource("BasicSalary")]
		public virtual System.Double? BasicSalary
		{
			get;
			set;
		}

		// SALARYEVERY
        [AccessColumnSource("SalaryEvery")]
		public virtual System.String SalaryEvery
		{
			// SalaryEvery starts as "Month". BasicSalary before it starts at 0, and ManualPension
			// after it, an Int32?, starts null.
			get;
			set;
		}

		// MANUALPENSION
        [AccessColumnSource("ManualPension")]
		public virtual System.Int32? ManualPension
		{
			get;
			set;
		}

		// SSPAVERAGE8WEEKSPAY
        [AccessColumnSource("SspAverage8WeeksPay")]
		public virtual System.Double? SspAverage8WeeksPay
		{
			get;
			set;
		}

		// INITIALFORM
        [AccessColumnSource("InitialForm")]
		public virtual System.Int16? InitialForm
		{
			get;
			set;
		}

		// P46STATEMENTS
        [AccessColumnSource("P46Statements")]
		public virtual System.Int16? P46Statements
		{
			get;
			set;
		}

		// PREVIOUSTAXDISTRICT
        [AccessColumnSource("PreviousTaxDistrict")]
		public virtual System.String PreviousTaxDistrict
		{
			get;
			set;
		}

		// PREVIOUSTAXREF
        [AccessColumnSource("PreviousTaxRef")]
		public virtual System.String PreviousTaxRef
		{
			get;
			set;
		}

		// TCISSUENUMBER
        [AccessColumnSource("TCIssueNumber")]
		public virtual System.Int16? TCIssueNumber
		{
			get;
			set;
		}

		// VIEWINP45STARTERMAILBOX
        [AccessColumnSource("ViewInP45StarterMailbox")]
		public virtual System.Int32? ViewInP45StarterMailbox
		{
			// The three ViewIn Mailbox columns are Int32? values with no default, so they start
			// null.
			get;
			set;
		}

		// VIEWINP45LEAVERMAILBOX
        [AccessColumnSource("ViewInP45LeaverMailbox")]
		public virtual System.Int32? ViewInP45LeaverMailbox
		{
			get;
			set;
		}

		// VIEWINP46MAILBOX
        [AccessColumnSource("ViewInP46Mailbox")]
		public virtual System.Int32? ViewInP46Mailbox
		{
			get;
			set;
		}

		// HOLHOURSBF
        [AccessColumnSource("HolHoursBF")]
		public virtual System.Double? HolHoursBF
		{
			// HolHoursBF, HolHoursTaken, HolHoursRemain and HolHoursBooked are defaulted to 0
			// alongside the HolDays columns.
			get;
			set;
		}

		// HOLHOURSTAKEN
        [AccessColumnSource("HolHoursTaken")]
		public virtual System.Double? HolHoursTaken
		{
			get;
			set;
		}

		// HOLHOURSREMAIN
        [AccessColumnSource("HolHoursRemain")]
		public virtual System.Double? HolHoursRemain
		{
			get;
			set;
		}

		// HOLHOURSBOOKED
        [AccessColumnSource("HolHoursBooked")]
		public virtual System.Double? HolHoursBooked
		{
			get;
			set;
		}

		// DATELEFTPREVEMPLOYMENT
        [AccessColumnSource("DateLeftPrevEmployment")]
		public virtual System.DateTime? DateLeftPrevEmployment
		{
			get;
			set;
		}

		// TAXCODEPREVEMPLOYMENT
        [AccessColumnSource("TaxCodePrevEmployment")]
		public virtual System.String TaxCodePrevEmployment
		{
			get;
			set;
		}

		// WK1BASISFLAGPREVEMPLOYMENT
        [AccessColumnSource("Wk1BasisFlagPrevEmployment")]
		public virtual System.Int32? Wk1BasisFlagPrevEmployment
		{
			get;
			set;
		}

		// USEMANUALSSPAVERAGE
        [AccessColumnSource("UseManualSSPAverage")]
		public virtual System.Int32? UseManualSSPAverage
		{
			get;
			set;
		}

		// P46STATEMENTD
        [AccessColumnSource("P46StatementD")]
		public virtual System.Int32? P46StatementD
		{
			get;
			set;
		}

		// USEMANUALHOLENTITLEMENT
        [AccessColumnSource("UseManualHolEntitlement")]
		public virtual System.Int32? UseManualHolEntitlement
		{
			get;
			set;
		}

		// MANUALHOLIDAYENTITLEMENT
        [AccessColumnSource("ManualHolidayEntitlement")]
		public virtual System.Double? ManualHolidayEntitlement
		{
			// ManualHolidayEntitlement and ManualEmployeeEntitlement start at 0, whereas
			// UseManualHolEntitlement just above is an Int32? that starts null.
			get;
			set;
		}

		// MANUALEMPLOYEEENTITLEMENT
        [AccessColumnSource("ManualEmployeeEntitlement")]
		public virtual System.Double? ManualEmployeeEntitlement
		{
			get;
			set;
		}

		// CONTRACTEDHOURS
        [AccessColumnSource("ContractedHours")]
		public virtual System.Double? ContractedHours
		{
			get;
			set;
		}

		// CONTRACTEDHOURSFREQUENCY
        [AccessColumnSource("ContractedHoursFrequency")]
		public virtual System.String ContractedHoursFrequency
		{
			get;
			set;
		}

		// INCLUDEOUTSTANDINGSXP
        [AccessColumnSource("IncludeOutstandingSxP")]
		public virtual System.Int32? IncludeOutstandingSxP
		{
			// IncludeOutstandingSxP, IncludeOutstandingLoans and IncludeOutstandingHolidayFund are
			// Int32? columns that start null.
			get;
			set;
		}

		// INCLUDEOUTSTANDINGLOANS
        [AccessColumnSource("IncludeOutstandingLoans")]
		public virtual System.Int32? IncludeOutstandingLoans
		{
			get;
			set;
		}

		// INCLUDEOUTSTANDINGHOLIDAYFUND
        [AccessColumnSource("IncludeOutstandingHolidayFund")]
		public virtual System.Int32? IncludeOutstandingHolidayFund
		{
			get;
			set;
		}

		// DATEJOINEDSCHEME
        [AccessColumnSource("DateJoinedScheme")]
		public virtual System.DateTime? DateJoinedScheme
		{
			get;
			set;
		}

		// HOLYEARSTARTDATE
        [AccessColumnSource("HolYearStartDate")]
		public virtual System.DateTime? HolYearStartDate
		{
			get;
			set;
		}

		// HOLDAYSCF
        [AccessColumnSource("HolDaysCF")]
		public virtual System.Double? HolDaysCF
		{
			// HolDaysCF, HolHoursCF and the two BookedThisPayPeriod columns all start at 0 and are
			// stored independently of one another.
			get;
			set;
		}

		// HOLHOURSCF
        [AccessColumnSource("HolHoursCF")]
		public virtual System.Double? HolHoursCF
		{
			get;
			set;
		}

		// HOLDAYSBOOKEDTHISPAYPERIOD
        [AccessColumnSource("HolDaysBookedThisPayPeriod")]
		public virtual System.Double? HolDaysBookedThisPayPeriod
		{
			get;
			set;
		}

		// HOLHOURSBOOKEDTHISPAYPERIOD
        [AccessColumnSource("HolHoursBookedThisPayPeriod")]
		public virtual System.Double? HolHoursBookedThisPayPeriod
		{
			get;
			set;
		}

		// MINIMUMWAGECHK
        [AccessColumnSource("MinimumWageChk")]
		public virtual System.Int32? MinimumWageChk
		{
			get;
			set;
		}

		// USEELECTRONICPAYSLIP
        [AccessColumnSource("UseElectronicPayslip")]
		public virtual System.Int32? UseElectronicPayslip
		{
			get;
			set;
		}

		// ELECTRONICPAYSLIPAGREEMENTDATE
        [AccessColumnSource("ElectronicPaySlipAgreementDate")]
		public virtual System.DateTime? ElectronicPaySlipAgreementDate
		{
			get;
			set;
		}

		// ELECTRONICPAYSLIPEMAILADDRESS
        [AccessColumnSource("ElectronicPayslipEmailAddress")]
		public virtual System.String ElectronicPayslipEmailAddress
		{
			get;
			set;
		}

		// ELECTRONICPAYSLIPPASSWORD
        [AccessColumnSource("ElectronicPayslipPassword")]
		public virtual System.String ElectronicPayslipPassword
		{
			get;
			set;
		}

		// STATEMENTOFEMPLOYMENT
        [AccessColumnSource("StatementOfEmployment")]
		public virtual System.String StatementOfEmployment
		{
			get;
			set;
		}

		// STATEMENTUPDATEREQUIRED
        [AccessColumnSource("StatementUpdateRequired")]
		public virtual System.Int32? StatementUpdateRequired
		{
			// StatementUpdateRequired is an Int32? with no default, and the string columns around
			// it start null as well.
			get;
			set;
		}

		// NOTICEPERIOD
        [AccessColumnSource("NoticePeriod")]
		public virtual System.String NoticePeriod
		{
			get;
			set;
		}

		// NOTICEDETAILS
        [AccessColumnSource("NoticeDetails")]
		public virtual System.String NoticeDetails
		{
			get;
			set;
		}

		// EMPLOYMENTPERIOD
        [AccessColumnSource("EmploymentPeriod")]
		public virtual System.String EmploymentPeriod
		{
			get;
			set;
		}

		// EMPLOYMENTDETAILS
        [AccessColumnSource("EmploymentDetails")]
		public virtual System.String EmploymentDetails
		{
			get;
			set;
		}

		// SSPTERMS
        [AccessColumnSource("SSPTerms")]
		public virtual System.String SSPTerms
		{
			get;
			set;
		}

		// SSPDETAILS
        [AccessColumnSource("SSPDetails")]
		public virtual System.String SSPDetails
		{
			get;
			set;
		}

		// EMPPERIODUNTILDATE
        [AccessColumnSource("EmpPeriodUntilDate")]
		public virtual System.DateTime? EmpPeriodUntilDate
		{
			get;
			set;
		}

		// EMPPERIODDURATION
        [AccessColumnSource("EmpPeriodDuration")]
		public virtual System.Int16? EmpPeriodDuration
		{
			get;
			set;
		}

		// EMPPERIODTIMESCALE
        [AccessColumnSource("EmpPeriodTimeScale")]
		public virtual System.String EmpPeriodTimeScale
		{
			get;
			set;
		}

		// JOBTITLE
        [AccessColumnSource("JobTitle")]
		public virtual System.String JobTitle
		{
			get;
			set;
		}

		// ACCOMODATIONSTATUS
        [AccessColumnSource("AccomodationStatus")]
		public virtual System.Int16? AccomodationStatus
		{
			// AccomodationStatus is the only Int16? column the constructor does not default, so it
			// alone among them starts null.
			get;
			set;
		}

		// EEACITIZEN
        [AccessColumnSource("EEACitizen")]
		public virtual System.Boolean EEACitizen
		{
			// EEACitizen is a plain bool set to false in the constructor. It cannot be null, and
			// Clone copies it directly.
			get;
			set;
		}

		// EPM6SCHEME
        [AccessColumnSource("Epm6Scheme")]
		public virtual System.Boolean Epm6Scheme
		{
			// Epm6Scheme is the second of the three bools the constructor sets to false.
			get;
			set;
		}


		// RECENTLYBEREAVED
        [AccessColumnSource("RecentlyBereaved")]
		public virtual System.Boolean RecentlyBereaved
		{
			get;
			set;
		}

        // ANNUALPENSION
        [AccessColumnSource("AnnualPension")]
        public virtual System.Double? AnnualPension
        {
            // AnnualPension is the last column and has no constructor default, so it starts null.
            // A new column needs the same three pieces this one has: the property, an entry in
            // Clone and a call in GetHashCode. Without the Clone entry, copies would lose the
            // value. Without the hash call, two entities differing only in that column would feed
            // identical inputs to Entity.Hash.
            get;
            set;
        }

        /*************/
        /* Functions */
        /*************/
        public virtual Object Clone()
		{
            // Builds the copy by running the constructor and then the object initializer, so each
            // copied column overwrites its default. For a source with UserID null and
            // NextPayElementID 42, the clone gets null and 42, not 0 and 10000. Every column
            // property is copied in declaration order, and all are value types or immutable
            // strings, so the copy shares no mutable state. UID and Parent are not copied: the
            // clone keeps the fresh identifiers its field initializers created, so GetHashCode
            // sees identical inputs for both while their identifiers differ.
            return new ViewAdHocReportEntity() 
			{
				 UserID = this.UserID
				 ,
				 Date1 = this.Date1
				 ,
				 Date2 = this.Date2
				 ,
				 Date3 = this.Date3
				 ,
				 Date4 = this.Date4
				 ,
				 Date5 = this.Date5
				 ,
				 Date6 = this.Date6
				 ,
				 Date7 = this.Date7
				 ,
				 Text1 = this.Text1
				 ,
				 Text2 = this.Text2
				 ,
				 Text3 = this.Text3
				 ,
				 Text4 = this.Text4
				 ,
				 Text5 = this.Text5
				 ,
				 Text6 = this.Text6
				 ,
				 Text7 = this.Text7
				 ,
				 Text8 = this.Text8
				 ,
				 Text9 = this.Text9
				 ,
				 Value1 = this.Value1
				 ,
				 Value2 = this.Value2
				 ,
				 Value3 = this.Value3
				 ,
				 Value4 = this.Value4
				 ,
				 Value5 = this.Value5
				 ,
				 Value6 = this.Value6
				 ,
				 Value7 = this.Value7
				 ,
				 Value8 = this.Value8
				 ,
				 BOOL1 = this.BOOL1
				 ,
				 BOOL2 = this.BOOL2
				 ,
				 BOOL3 = this.BOOL3
				 ,
				 BOOL4 = this.BOOL4
				 ,
				 BOOL5 = this.BOOL5
				 ,
				 BOOL6 = this.BOOL6
				 ,
				 BOOL7 = this.BOOL7
				 ,
				 Surname = this.Surname
				 ,
				 Forename = this.Forename
				 ,
				 Title = this.Title
				 ,
				 Initials = this.Initials
				 ,
				 TitleAndName = this.TitleAndName
				 ,
				 Address1 = this.Address1
				 ,
				 Address2 = this.Address2
				 ,
				 Address3 = this.Address3
				 ,
				 Address4 = this.Address4
				 ,
				 Address5 = this.Address5
				 ,
				 Postcode = this.Postcode
				 ,
				 CountryCode = this.CountryCode
				 ,
				 EmailAddress = this.EmailAddress
				 ,
				 Telephone = this.Telephone
				 ,
				 Gender = this.Gender
				 ,
				 MaritalStatus = this.MaritalStatus
				 ,
				 DateOfBirth = this.DateOfBirth
				 ,
				 NINumber = this.NINumber
				 ,
				 OnHoldFlag = this.OnHoldFlag
				 ,
				 WorksNumber = this.WorksNumber
				 ,
				 Contact = this.Contact
				 ,
				 Relationship = this.Relationship
				 ,
				 ContactTel = this.ContactTel
				 ,
				 DepartmentReference = this.DepartmentReference
				 ,
				 CostCentreReference = this.CostCentreReference
				 ,
				 CCReference = this.CCReference
				 ,
				 WorkStartDate = this.WorkStartDate
				 ,
				 WorkEndDate = this.WorkEndDate
				 ,
				 WorkReturnedDate = this.WorkReturnedDate
				 ,
				 DirectorFlag = this.DirectorFlag
				 ,
				 QDPatternStartDate = this.QDPatternStartDate
				 ,
				 DaysHolAccruedToDate = this.DaysHolAccruedToDate
				 ,
				 NoOfDaysHolAccrued = this.NoOfDaysHolAccrued
				 ,
				 DirectorStatus = this.DirectorStatus
				 ,
				 Sensitivity = this.Sensitivity
				 ,
				 Analysis1 = this.Analysis1
				 ,
				 Analysis2 = this.Analysis2
				 ,
				 Analysis3 = this.Analysis3
				 ,
				 Analysis4 = this.Analysis4
				 ,
				 Analysis5 = this.Analysis5
				 ,
				 DateDirshipBegan = this.DateDirshipBegan
				 ,
				 PayStatus = this.PayStatus
				 ,
				 UseAttachTables = this.UseAttachTables
				 ,
				 BriefNotes = this.BriefNotes
				 ,
				 PatternStartDate = this.PatternStartDate
				 ,
				 Deceased = this.Deceased
				 ,
				 Country = this.Country
				 ,
				 MobileTelephone = this.MobileTelephone
				 ,
				 Disabled = this.Disabled
				 ,
				 Nationality = this.Nationality
				 ,
				 EthnicOrigin = this.EthnicOrigin
				 ,
				 ContactAddress1 = this.ContactAddress1
				 ,
				 ContactAddress2 = this.ContactAddress2
				 ,
				 ContactAddress3 = this.ContactAddress3
				 ,
				 ContactAddress4 = this.ContactAddress4
				 ,
				 ContactAddress5 = this.ContactAddress5
				 ,
				 ContactPostcode = this.ContactPostcode
				 ,
				 ContactMobile = this.ContactMobile
				 ,
				 ContactEmail = this.ContactEmail
				 ,
				 ContactPermissionConfirmed = this.ContactPermissionConfirmed
				 ,
				 PreviousSurname = this.PreviousSurname
				 ,
				 PaymentMethod = this.PaymentMethod
				 ,
				 PaymentPeriod = this.PaymentPeriod
				 ,
				 ManualNICFlag = this.ManualNICFlag
				 ,
				 ManualSSPFlag = this.ManualSSPFlag
				 ,
				 HolReference = this.HolReference
				 ,
				 HolDaysBF = this.HolDaysBF
				 ,
				 HolDaysTaken = this.HolDaysTaken
				 ,
				 HolDaysRemain = this.HolDaysRemain
				 ,
				 HolDaysBooked = this.HolDaysBooked
				 ,
				 NICHolEntitleFlag = this.NICHolEntitleFlag
				 ,
				 NICHolCertifFlag = this.NICHolCertifFlag
				 ,
				 NICHol13WkFlag = this.NICHol13WkFlag
				 ,
				 NICHolConOutFlag = this.NICHolConOutFlag
				 ,
				 LastProcessedDate = this.LastProcessedDate
				 ,
				 LastPostingNLDate = this.LastPostingNLDate
				 ,
				 FinalPayDateFlag = this.FinalPayDateFlag
				 ,
				 WaitDays = this.WaitDays
				 ,
				 SSPBand = this.SSPBand
				 ,
				 SSPTransFlag = this.SSPTransFlag
				 ,
				 SSPExclFlag = this.SSPExclFlag
				 ,
				 StartPIWDate = this.StartPIWDate
				 ,
				 EndPIWDate = this.EndPIWDate
				 ,
				 TaxCode = this.TaxCode
				 ,
				 Wk1BasisFlag = this.Wk1BasisFlag
				 ,
				 NICat = this.NICat
				 ,
				 NICont = this.NICont
				 ,
				 LastCalculatedDate = this.LastCalculatedDate
				 ,
				 NextPayElementID = this.NextPayElementID
				 ,
				 SLRFromDate = this.SLRFromDate
				 ,
				 SLRToDate = this.SLRToDate
				 ,
				 SLRPriority = this.SLRPriority
				 ,
				 SLRProtEarnings = this.SLRProtEarnings
				 ,
				 PGLRFromDate = this.PGLRFromDate
				 ,
				 PGLRToDate = this.PGLRToDate
				 ,
				 PGLRPriority = this.PGLRPriority
				 ,
				 PGLRProtEarnings = this.PGLRProtEarnings
				 ,
				 HolidayFundToAccrue = this.HolidayFundToAccrue
				 ,
				 EmployeeEntitlement = this.EmployeeEntitlement
				 ,
				 EmployeeEntitlementToDate = this.EmployeeEntitlementToDate
				 ,
				 PayslipComment = this.PayslipComment
				 ,
				 PayByNet = this.PayByNet
				 ,
				 PensionableSalary = this.PensionableSalary
				 ,
				 PensSalEffectiveDate = this.PensSalEffectiveDate
				 ,
				 LastNICatForm = this.LastNICatForm
				 ,
				 LastWeekAveCalc = this.LastWeekAveCalc
				 ,
				 BasicSalary = this.BasicSalary
				 ,
				 SalaryEvery = this.SalaryEvery
				 ,
				 ManualPension = this.ManualPension
				 ,
				 SspAverage8WeeksPay = this.SspAverage8WeeksPay
				 ,
				 InitialForm = this.InitialForm
				 ,
				 P46Statements = this.P46Statements
				 ,
				 PreviousTaxDistrict = this.PreviousTaxDistrict
				 ,
				 PreviousTaxRef = this.PreviousTaxRef
				 ,
				 TCIssueNumber = this.TCIssueNumber
				 ,
				 ViewInP45StarterMailbox = this.ViewInP45StarterMailbox
				 ,
				 ViewInP45LeaverMailbox = this.ViewInP45LeaverMailbox
				 ,
				 ViewInP46Mailbox = this.ViewInP46Mailbox
				 ,
				 HolHoursBF = this.HolHoursBF
				 ,
				 HolHoursTaken = this.HolHoursTaken
				 ,
				 HolHoursRemain = this.HolHoursRemain
				 ,
				 HolHoursBooked = this.HolHoursBooked
				 ,
				 DateLeftPrevEmployment = this.DateLeftPrevEmployment
				 ,
				 TaxCodePrevEmployment = this.TaxCodePrevEmployment
				 ,
				 Wk1BasisFlagPrevEmployment = this.Wk1BasisFlagPrevEmployment
				 ,
				 UseManualSSPAverage = this.UseManualSSPAverage
				 ,
				 P46StatementD = this.P46StatementD
				 ,
				 UseManualHolEntitlement = this.UseManualHolEntitlement
				 ,
				 ManualHolidayEntitlement = this.ManualHolidayEntitlement
				 ,
				 ManualEmployeeEntitlement = this.ManualEmployeeEntitlement
				 ,
				 ContractedHours = this.ContractedHours
				 ,
				 ContractedHoursFrequency = this.ContractedHoursFrequency
				 ,
				 IncludeOutstandingSxP = this.IncludeOutstandingSxP
				 ,
				 IncludeOutstandingLoans = this.IncludeOutstandingLoans
				 ,
				 IncludeOutstandingHolidayFund = this.IncludeOutstandingHolidayFund
				 ,
				 DateJoinedScheme = this.DateJoinedScheme
				 ,
				 HolYearStartDate = this.HolYearStartDate
				 ,
				 HolDaysCF = this.HolDaysCF
				 ,
				 HolHoursCF = this.HolHoursCF
				 ,
				 HolDaysBookedThisPayPeriod = this.HolDaysBookedThisPayPeriod
				 ,
				 HolHoursBookedThisPayPeriod = this.HolHoursBookedThisPayPeriod
				 ,
				 MinimumWageChk = this.MinimumWageChk
				 ,
				 UseElectronicPayslip = this.UseElectronicPayslip
				 ,
				 ElectronicPaySlipAgreementDate = this.ElectronicPaySlipAgreementDate
				 ,
				 ElectronicPayslipEmailAddress = this.ElectronicPayslipEmailAddress
				 ,
				 ElectronicPayslipPassword = this.ElectronicPayslipPassword
				 ,
				 StatementOfEmployment = this.StatementOfEmployment
				 ,
				 StatementUpdateRequired = this.StatementUpdateRequired
				 ,
				 NoticePeriod = this.NoticePeriod
				 ,
				 NoticeDetails = this.NoticeDetails
				 ,
				 EmploymentPeriod = this.EmploymentPeriod
				 ,
				 EmploymentDetails = this.EmploymentDetails
				 ,
				 SSPTerms = this.SSPTerms
				 ,
				 SSPDetails = this.SSPDetails
				 ,
				 EmpPeriodUntilDate = this.EmpPeriodUntilDate
				 ,
				 EmpPeriodDuration = this.EmpPeriodDuration
				 ,
				 EmpPeriodTimeScale = this.EmpPeriodTimeScale
				 ,
				 JobTitle = this.JobTitle
				 ,
				 AccomodationStatus = this.AccomodationStatus
				 ,
				 EEACitizen = this.EEACitizen
				 ,
				 Epm6Scheme = this.Epm6Scheme
				 ,
				 RecentlyBereaved = this.RecentlyBereaved
				 ,
				 AnnualPension = this.AnnualPension
            };
		}

		// Compute a hashcode based on the values of this instance.
		public override int GetHashCode()
		{
			// The result is computed from column contents only. UID and Parent are left out, so
			// two instances with equal columns but different identifiers, such as an entity and
			// its Clone, pass identical inputs to Entity.Hash. The unchecked context applies only
			// to expressions written in this block and does not change overflow checking inside
			// Entity.Hash. Every column is mutable, so changing any of them after the entity is
			// placed in a hash-based collection changes this result.
			unchecked
			{
				int hash = 37; // sufficiently large prime, start at something other than 0 just in case all hashed fields return 0. (which is common)

				// hash is passed by reference so each Entity.Hash call can update the running
				// value in place. The calls follow the property declaration order; keep them in
				// step with the property list so that every column contributes.
				Entity.Hash(ref hash, this.UserID);

				Entity.Hash(ref hash, this.Date1);

				Entity.Hash(ref hash, this.Date2);

				Entity.Hash(ref hash, this.Date3);

				Entity.Hash(ref hash, this.Date4);

				Entity.Hash(ref hash, this.Date5);

				Entity.Hash(ref hash, this.Date6);

				Entity.Hash(ref hash, this.Date7);

				Entity.Hash(ref hash, this.Text1);

				Entity.Hash(ref hash, this.Text2);

				Entity.Hash(ref hash, this.Text3);

				Entity.Hash(ref hash, this.Text4);

				Entity.Hash(ref hash, this.Text5);

				Entity.Hash(ref hash, this.Text6);

				Entity.Hash(ref hash, this.Text7);

				Entity.Hash(ref hash, this.Text8);

				Entity.Hash(ref hash, this.Text9);

				// Value1 to Value8 reach this point as 0.0 on a new entity, because the
				// constructor seeded them, rather than as null.
				Entity.Hash(ref hash, this.Value1);

				Entity.Hash(ref hash, this.Value2);

				Entity.Hash(ref hash, this.Value3);

				Entity.Hash(ref hash, this.Value4);

				Entity.Hash(ref hash, this.Value5);

				Entity.Hash(ref hash, this.Value6);

				Entity.Hash(ref hash, this.Value7);

				Entity.Hash(ref hash, this.Value8);

				// BOOL1 to BOOL7 are nullable Int32 values, null unless assigned, and are passed
				// to Entity.Hash as such.
				Entity.Hash(ref hash, this.BOOL1);

				Entity.Hash(ref hash, this.BOOL2);

				Entity.Hash(ref hash, this.BOOL3);

				Entity.Hash(ref hash, this.BOOL4);

				Entity.Hash(ref hash, this.BOOL5);

				Entity.Hash(ref hash, this.BOOL6);

				Entity.Hash(ref hash, this.BOOL7);

				// String columns are passed as references and may be null, for instance Surname on
				// a new entity. Entity.Hash receives null for every string that has not been set,
				// except SalaryEvery and ContractedHoursFrequency.
				Entity.Hash(ref hash, this.Surname);

				Entity.Hash(ref hash, this.Forename);

				Entity.Hash(ref hash, this.Title);

				Entity.Hash(ref hash, this.Initials);

				Entity.Hash(ref hash, this.TitleAndName);

				Entity.Hash(ref hash, this.Address1);

				Entity.Hash(ref hash, this.Address2);

				Entity.Hash(ref hash, this.Address3);

				Entity.Hash(ref hash, this.Address4);

				Entity.Hash(ref hash, this.Address5);

				Entity.Hash(ref hash, this.Postcode);

				Entity.Hash(ref hash, this.CountryCode);

				Entity.Hash(ref hash, this.EmailAddress);

				Entity.Hash(ref hash, this.Telephone);

				Entity.Hash(ref hash, this.Gender);

				Entity.Hash(ref hash, this.MaritalStatus);

				Entity.Hash(ref hash, this.DateOfBirth);

				Entity.Hash(ref hash, this.NINumber);

				Entity.Hash(ref hash, this.OnHoldFlag);

				Entity.Hash(ref hash, this.WorksNumber);

				Entity.Hash(ref hash, this.Contact);

				Entity.Hash(ref hash, this.Relationship);

				Entity.Hash(ref hash, this.ContactTel);

				Entity.Hash(ref hash, this.DepartmentReference);

				Entity.Hash(ref hash, this.CostCentreReference);

				Entity.Hash(ref hash, this.CCReference);

				Entity.Hash(ref hash, this.WorkStartDate);

				Entity.Hash(ref hash, this.WorkEndDate);

				Entity.Hash(ref hash, this.WorkReturnedDate);

				Entity.Hash(ref hash, this.DirectorFlag);

				Entity.Hash(ref hash, this.QDPatternStartDate);

				Entity.Hash(ref hash, this.DaysHolAccruedToDate);

				Entity.Hash(ref hash, this.NoOfDaysHolAccrued);

				Entity.Hash(ref hash, this.DirectorStatus);

				Entity.Hash(ref hash, this.Sensitivity);

				Entity.Hash(ref hash, this.Analysis1);

				Entity.Hash(ref hash, this.Analysis2);

				Entity.Hash(ref hash, this.Analysis3);

				Entity.Hash(ref hash, this.Analysis4);

				Entity.Hash(ref hash, this.Analysis5);

				Entity.Hash(ref hash, this.DateDirshipBegan);

				Entity.Hash(ref hash, this.PayStatus);

				Entity.Hash(ref hash, this.UseAttachTables);

				Entity.Hash(ref hash, this.BriefNotes);

				Entity.Hash(ref hash, this.PatternStartDate);

				Entity.Hash(ref hash, this.Deceased);

				Entity.Hash(ref hash, this.Country);

				Entity.Hash(ref hash, this.MobileTelephone);

				Entity.Hash(ref hash, this.Disabled);

				Entity.Hash(ref hash, this.Nationality);

				Entity.Hash(ref hash, this.EthnicOrigin);

				Entity.Hash(ref hash, this.ContactAddress1);

				Entity.Hash(ref hash, this.ContactAddress2);

				Entity.Hash(ref hash, this.ContactAddress3);

				Entity.Hash(ref hash, this.ContactAddress4);

				Entity.Hash(ref hash, this.ContactAddress5);

				Entity.Hash(ref hash, this.ContactPostcode);

				Entity.Hash(ref hash, this.ContactMobile);

				Entity.Hash(ref hash, this.ContactEmail);

				// ContactPermissionConfirmed and the three bools near the end are non-nullable, so
				// they reach Entity.Hash as plain bool values.
				Entity.Hash(ref hash, this.ContactPermissionConfirmed);

				Entity.Hash(ref hash, this.PreviousSurname);

				Entity.Hash(ref hash, this.PaymentMethod);

				Entity.Hash(ref hash, this.PaymentPeriod);

				Entity.Hash(ref hash, this.ManualNICFlag);

				Entity.Hash(ref hash, this.ManualSSPFlag);

				Entity.Hash(ref hash, this.HolReference);

				Entity.Hash(ref hash, this.HolDaysBF);

				Entity.Hash(ref hash, this.HolDaysTaken);

				Entity.Hash(ref hash, this.HolDaysRemain);

				Entity.Hash(ref hash, this.HolDaysBooked);

				Entity.Hash(ref hash, this.NICHolEntitleFlag);

				Entity.Hash(ref hash, this.NICHolCertifFlag);

				Entity.Hash(ref hash, this.NICHol13WkFlag);

				Entity.Hash(ref hash, this.NICHolConOutFlag);

				Entity.Hash(ref hash, this.LastProcessedDate);

				Entity.Hash(ref hash, this.LastPostingNLDate);

				Entity.Hash(ref hash, this.FinalPayDateFlag);

				Entity.Hash(ref hash, this.WaitDays);

				Entity.Hash(ref hash, this.SSPBand);

				Entity.Hash(ref hash, this.SSPTransFlag);

				Entity.Hash(ref hash, this.SSPExclFlag);

				Entity.Hash(ref hash, this.StartPIWDate);

				Entity.Hash(ref hash, this.EndPIWDate);

				Entity.Hash(ref hash, this.TaxCode);

				Entity.Hash(ref hash, this.Wk1BasisFlag);

				Entity.Hash(ref hash, this.NICat);

				Entity.Hash(ref hash, this.NICont);

				Entity.Hash(ref hash, this.LastCalculatedDate);

				// On an untouched entity this call receives 10000, while the other defaulted
				// numeric columns contribute 0 and the undefaulted ones contribute null.
				Entity.Hash(ref hash, this.NextPayElementID);

				Entity.Hash(ref hash, this.SLRFromDate);

				Entity.Hash(ref hash, this.SLRToDate);

				Entity.Hash(ref hash, this.SLRPriority);

				Entity.Hash(ref hash, this.SLRProtEarnings);

				Entity.Hash(ref hash, this.PGLRFromDate);

				Entity.Hash(ref hash, this.PGLRToDate);

				Entity.Hash(ref hash, this.PGLRPriority);

				Entity.Hash(ref hash, this.PGLRProtEarnings);

				Entity.Hash(ref hash, this.HolidayFundToAccrue);

				Entity.Hash(ref hash, this.EmployeeEntitlement);

				Entity.Hash(ref hash, this.EmployeeEntitlementToDate);

				Entity.Hash(ref hash, this.PayslipComment);

				Entity.Hash(ref hash, this.PayByNet);

				Entity.Hash(ref hash, this.PensionableSalary);

				Entity.Hash(ref hash, this.PensSalEffectiveDate);

				Entity.Hash(ref hash, this.LastNICatForm);

				Entity.Hash(ref hash, this.LastWeekAveCalc);

				Entity.Hash(ref hash, this.BasicSalary);

				// SalaryEvery contributes the string "Month" on a new entity; it is one of only
				// two string columns that are not null by default.
				Entity.Hash(ref hash, this.SalaryEvery);

				Entity.Hash(ref hash, this.ManualPension);

				Entity.Hash(ref hash, this.SspAverage8WeeksPay);

				Entity.Hash(ref hash, this.InitialForm);

				Entity.Hash(ref hash, this.P46Statements);

				Entity.Hash(ref hash, this.PreviousTaxDistrict);

				Entity.Hash(ref hash, this.PreviousTaxRef);

				Entity.Hash(ref hash, this.TCIssueNumber);

				Entity.Hash(ref hash, this.ViewInP45StarterMailbox);

				Entity.Hash(ref hash, this.ViewInP45LeaverMailbox);

				Entity.Hash(ref hash, this.ViewInP46Mailbox);

				Entity.Hash(ref hash, this.HolHoursBF);

				Entity.Hash(ref hash, this.HolHoursTaken);

				Entity.Hash(ref hash, this.HolHoursRemain);

				Entity.Hash(ref hash, this.HolHoursBooked);

				Entity.Hash(ref hash, this.DateLeftPrevEmployment);

				Entity.Hash(ref hash, this.TaxCodePrevEmployment);

				Entity.Hash(ref hash, this.Wk1BasisFlagPrevEmployment);

				Entity.Hash(ref hash, this.UseManualSSPAverage);

				Entity.Hash(ref hash, this.P46StatementD);

				Entity.Hash(ref hash, this.UseManualHolEntitlement);

				Entity.Hash(ref hash, this.ManualHolidayEntitlement);

				Entity.Hash(ref hash, this.ManualEmployeeEntitlement);

				Entity.Hash(ref hash, this.ContractedHours);

				Entity.Hash(ref hash, this.ContractedHoursFrequency);

				Entity.Hash(ref hash, this.IncludeOutstandingSxP);

				Entity.Hash(ref hash, this.IncludeOutstandingLoans);

				Entity.Hash(ref hash, this.IncludeOutstandingHolidayFund);

				Entity.Hash(ref hash, this.DateJoinedScheme);

				Entity.Hash(ref hash, this.HolYearStartDate);

				Entity.Hash(ref hash, this.HolDaysCF);

				Entity.Hash(ref hash, this.HolHoursCF);

				Entity.Hash(ref hash, this.HolDaysBookedThisPayPeriod);

				Entity.Hash(ref hash, this.HolHoursBookedThisPayPeriod);

				Entity.Hash(ref hash, this.MinimumWageChk);

				Entity.Hash(ref hash, this.UseElectronicPayslip);

				Entity.Hash(ref hash, this.ElectronicPaySlipAgreementDate);

				Entity.Hash(ref hash, this.ElectronicPayslipEmailAddress);

				Entity.Hash(ref hash, this.ElectronicPayslipPassword);

				Entity.Hash(ref hash, this.StatementOfEmployment);

				Entity.Hash(ref hash, this.StatementUpdateRequired);

				Entity.Hash(ref hash, this.NoticePeriod);

				Entity.Hash(ref hash, this.NoticeDetails);

				Entity.Hash(ref hash, this.EmploymentPeriod);

				Entity.Hash(ref hash, this.EmploymentDetails);

				Entity.Hash(ref hash, this.SSPTerms);

				Entity.Hash(ref hash, this.SSPDetails);

				Entity.Hash(ref hash, this.EmpPeriodUntilDate);

				Entity.Hash(ref hash, this.EmpPeriodDuration);

				Entity.Hash(ref hash, this.EmpPeriodTimeScale);

				Entity.Hash(ref hash, this.JobTitle);

				Entity.Hash(ref hash, this.AccomodationStatus);

				// EEACitizen, Epm6Scheme and RecentlyBereaved, three of the four non-nullable
				// bools, come just before AnnualPension, and on a new entity each contributes
				// false.
				Entity.Hash(ref hash, this.EEACitizen);

				Entity.Hash(ref hash, this.Epm6Scheme);

				Entity.Hash(ref hash, this.RecentlyBereaved);

				// AnnualPension is the final input. A column added after it needs its own call
				// here, before the return.
				Entity.Hash(ref hash, this.AnnualPension);
				
				// The returned value is whatever the last Entity.Hash call left in hash; with no
				// calls at all it would be the seed 37.
				return hash;
			}
		}
	}
}
