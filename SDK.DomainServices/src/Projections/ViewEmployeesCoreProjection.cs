/*
 * Holds one employee's record as a flat set of read/write properties and copies and hashes that
 * set as a whole. The constructor only passes the shared state object to the base class, so every
 * property starts at its type default until a caller assigns it. Clone builds a new instance
 * around the same state and copies each property by assignment. GetHashCode folds the properties
 * into one integer, in declaration order, through the Hash helper. The property list, the Clone
 * initializer and the GetHashCode sequence name the same members in the same order, so a property
 * added to one must be added to the other two, or copies will drop it and the hash will ignore it.
 */
using System;
using SDK.DomainServices.Interfaces;
using System.ComponentModel.DataAnnotations.Schema;

namespace SDK.DomainServices.Projections
{
    /// <summary>
    /// Closes the generic base over ViewEmployeesCoreIdentifier, so the base's key handling uses
    /// that identifier type. Apart from the properties, the class adds only three members: the
    /// entity-type report, copying and hashing; it declares no validation or derived values.
    /// </summary>
    public class ViewEmployeesCoreProjection : BaseProjectedDomainEntity<ViewEmployeesCoreIdentifier>
    {
        /// <summary>
        /// Only forwards state to the base and assigns nothing itself. A fresh instance therefore
        /// has every string and Nullable property set to null, every bool false, and
        /// GARRADEXPensionContributionBasis set to 0. Note that a false or 0 value cannot be told
        /// apart from "never set" the way a null can.
        /// </summary>
        public ViewEmployeesCoreProjection(IState state)
            : base(state)
        {
        }

        /// <summary>
        /// Reports ViewEmployeesCoreEntity, not this projection's own type, so code reading
        /// EntityType gets a different class from GetType(). The getter ignores instance state and
        /// returns the same Type object on every call and for every instance.
        /// </summary>
        public override Type EntityType
        {
            get { return typeof(ViewEmployeesCoreEntity); }
        }

        /// <summary>
        /// Returns a shallow copy typed as object, so callers must cast it back. The new instance
        /// receives the same State reference, not a copy of it, so changes made through that state
        /// object are visible from both instances. String properties copy the reference, and since
        /// .NET strings are immutable, that cannot let one instance alter the other's text.
        /// Nullable, bool and short values are copied by value.
        /// </summary>
        public override object Clone()
        {
            // The constructor runs first and the initializer assignments run after it. Example: an
            // original with Surname "A", DateOfBirth null and EEACitizen true gives a copy with
            // "A", null and true. Setting the copy's Surname to "B" afterwards leaves the original
            // at "A", because each instance keeps its own backing field.
            return new ViewEmployeesCoreProjection(State)
            {
                Surname = Surname,
                Forename = Forename,
                Title = Title,
                TitleAndName = TitleAndName,
                Initials = Initials,
                Address1 = Address1,
                Address2 = Address2,
                Address3 = Address3,
                Address4 = Address4,
                Address5 = Address5,
                Postcode = Postcode,
                CountryCode = CountryCode,
                EmailAddress = EmailAddress,
                Telephone = Telephone,
                Gender = Gender,
                MaritalStatus = MaritalStatus,
                DateOfBirth = DateOfBirth,
                NINumber = NINumber,
                WorksNumber = WorksNumber,
                Contact = Contact,
                Relationship = Relationship,
                ContactTel = ContactTel,
                WorkStartDate = WorkStartDate,
                WorkEndDate = WorkEndDate,
                LastProcessedDate = LastProcessedDate,
                QDPatternStartDate = QDPatternStartDate,
                DaysHolAccruedToDate = DaysHolAccruedToDate,
                NoOfDaysHolAccrued = NoOfDaysHolAccrued,
                DirectorStatus = DirectorStatus,
                Sensitivity = Sensitivity,
                Analysis1 = Analysis1,
                Analysis2 = Analysis2,
                Analysis3 = Analysis3,
                Analysis4 = Analysis4,
                Analysis5 = Analysis5,
                DateDirshipBegan = DateDirshipBegan,
                PayStatus = PayStatus,
                UseAttachTables = UseAttachTables,
                BriefNotes = BriefNotes,
                PatternStartDate = PatternStartDate,
                Deceased = Deceased,
                Country = Country,
                MobileTelephone = MobileTelephone,
                Disabled = Disabled,
                Nationality = Nationality,
                EthnicOrigin = EthnicOrigin,
                ContactAddress1 = ContactAddress1,
                ContactAddress2 = ContactAddress2,
                ContactAddress3 = ContactAddress3,
                ContactAddress4 = ContactAddress4,
                ContactAddress5 = ContactAddress5,
                ContactPostcode = ContactPostcode,
                ContactMobile = ContactMobile,
                ContactEmail = ContactEmail,
                ContactPermissionConfirmed = ContactPermissionConfirmed,
                PreviousSurname = PreviousSurname,
                PassportNumber = PassportNumber,
                PaymentMethod = PaymentMethod,
                PaymentPeriod = PaymentPeriod,
                ManualNICFlag = ManualNICFlag,
                ManualSSPFlag = ManualSSPFlag,
                HolReference = HolReference,
                HolDaysBF = HolDaysBF,
                HolDaysCF = HolDaysCF,
                HolDaysTaken = HolDaysTaken,
                HolDaysRemain = HolDaysRemain,
                HolDaysBooked = HolDaysBooked,
                HolDaysBookedThisPayPeriod = HolDaysBookedThisPayPeriod,
                HolHoursTaken = HolHoursTaken,
                HolHoursBookedThisPayPeriod = HolHoursBookedThisPayPeriod,
                HolHoursBF = HolHoursBF,
                HolHoursCF = HolHoursCF,
                HolHoursBooked = HolHoursBooked,
                HolHoursRemain = HolHoursRemain,
                UseManualHolEntitlement = UseManualHolEntitlement,
                ManualHolidayEntitlement = ManualHolidayEntitlement,
                ManualEmployeeEntitlement = ManualEmployeeEntitlement,
                ContractedHours = ContractedHours,
                ContractedHoursFrequency = ContractedHoursFrequency,
                DateJoinedScheme = DateJoinedScheme,
                HolYearStartDate = HolYearStartDate,
                LastPostingNLDate = LastPostingNLDate,
                FinalPayDateFlag = FinalPayDateFlag,
                WaitDays = WaitDays,
                SSPBand = SSPBand,
                SSPTransFlag = SSPTransFlag,
                SSPExclFlag = SSPExclFlag,
                StartPIWDate = StartPIWDate,
                EndPIWDate = EndPIWDate,
                UseManualSSPAverage = UseManualSSPAverage,
                TaxCode = TaxCode,
                Wk1BasisFlag = Wk1BasisFlag,
                NICat = NICat,
                NICont = NICont,
                SLRFromDate = SLRFromDate,
                SLRToDate = SLRToDate,
                SLRPriority = SLRPriority,
                SLRProtEarnings = SLRProtEarnings,
                PGLRFromDate = PGLRFromDate,
                PGLRToDate = PGLRToDate,
                PGLRPriority = PGLRPriority,
                PGLRProtEarnings = PGLRProtEarnings,
                HolidayFundToAccrue = HolidayFundToAccrue,
                EmployeeEntitlement = EmployeeEntitlement,
                EmployeeEntitlementToDate = EmployeeEntitlementToDate,
                PayslipComment = PayslipComment,
                PayByNet = PayByNet,
                PensionableSalary = PensionableSalary,
                PensSalEffectiveDate = PensSalEffectiveDate,
                LastNICatForm = LastNICatForm,
                LastWeekAveCalc = LastWeekAveCalc,
                BasicSalary = BasicSalary,
                SalaryEvery = SalaryEvery,
                ManualPension = ManualPension,
                SspAverage8WeeksPay = SspAverage8WeeksPay,
                InitialForm = InitialForm,
                P46Statements = P46Statements,
                DepartmentReference = DepartmentReference,
                DepartmentName = DepartmentName,
                CostCentreReference = CostCentreReference,
                CostCentreName = CostCentreName,
                EnterPaymentNotes = EnterPaymentNotes,
                WelfareToWork = WelfareToWork,
                QualifyingSchemeOptOut = QualifyingSchemeOptOut,
                OptOutDate = OptOutDate,
                NonUKWorker = NonUKWorker,
                AccomodationStatus = AccomodationStatus,
                EEACitizen = EEACitizen,
                Epm6Scheme = Epm6Scheme,
                RecentlyBereaved = RecentlyBereaved,
                AnnualPension = AnnualPension,
                PayrollID = PayrollID,
                PreviousPayrollIDStatus = PreviousPayrollIDStatus,
                GarradexOfficerOrPractitioner = GarradexOfficerOrPractitioner,
                GarradexCapacityCode = GarradexCapacityCode,
                GarradexContractedHours = GarradexContractedHours,
                GarradexWTE = GarradexWTE,
                GarradexHourlyRate = GarradexHourlyRate,
                GarradexOfficerSalary = GarradexOfficerSalary,
                GarradexAnnualisedSalary = GarradexAnnualisedSalary,
                GarradexSDNumber = GarradexSDNumber,
                GarradexEmploymentType = GarradexEmploymentType,
                GarradexOfficerSalaryAdjustment = GarradexOfficerSalaryAdjustment,
                GarradexTierNumber = GarradexTierNumber,
                GARRADEXPensionContributionBasis = GARRADEXPensionContributionBasis,
                UseDocumentHosting = UseDocumentHosting,
                DocumentHostingLogin = DocumentHostingLogin,
                EmploymentVerificationStatus = EmploymentVerificationStatus,
                InitialFormText = InitialFormText,
                PreviousTaxDistrict = PreviousTaxDistrict,
                PreviousTaxRef = PreviousTaxRef,
                DateLeftPrevEmployment = DateLeftPrevEmployment,
                TaxCodePrevEmployment = TaxCodePrevEmployment,
                Wk1BasisFlagPrevEmployment = Wk1BasisFlagPrevEmployment,
                P46StatementD = P46StatementD,
                UserID = UserID,
                MinimumWageChk = MinimumWageChk,
                Apprentice = Apprentice,
                UseElectronicPayslip = UseElectronicPayslip,
                ElectronicPaySlipAgreementDate = ElectronicPaySlipAgreementDate,
                ElectronicPayslipEmailAddress = ElectronicPayslipEmailAddress,
                ElectronicPayslipPassword = ElectronicPayslipPassword,
                StatementOfEmployment = StatementOfEmployment,
                StatementUpdateRequired = StatementUpdateRequired,
                StatementNoticePeriod = StatementNoticePeriod,
                StatementNoticeDetails = StatementNoticeDetails,
                StatementEmploymentPeriod = StatementEmploymentPeriod,
                StatementEmploymentDetails = StatementEmploymentDetails,
                StatementSSPTerms = StatementSSPTerms,
                StatementSSPDetails = StatementSSPDetails,
                EmploymentUntilDate = EmploymentUntilDate,
                EmpPeriodDuration = EmpPeriodDuration,
                EmpPeriodTimeScale = EmpPeriodTimeScale,
                CurrentJobTitle = CurrentJobTitle,
                EmpStatusType = EmpStatusType,
                NetOfForeignTax = NetOfForeignTax,
                ApprenticeshipStartDate = ApprenticeshipStartDate,
                ApprenticeshipEndDate = ApprenticeshipEndDate,
                StudentLoanPlanType = StudentLoanPlanType,
                RightToWorkConfirmStatus = RightToWorkConfirmStatus,
                RightToWorkDocumentType = RightToWorkDocumentType,
                RightToWorkExpiryDate = RightToWorkExpiryDate,
                UUID = UUID,
                EmployeeEnrolmentExclusionReason = EmployeeEnrolmentExclusionReason,
                EnrolmentExclusionReasonValue = EnrolmentExclusionReasonValue
            };
        }

        /// <summary>
        /// Starts from a fixed seed and passes the running value by reference to Hash once per
        /// property, in declaration order, then returns whatever value Hash leaves. Only property
        /// values and the running integer are passed in; State is not passed. Because Clone copies
        /// every property hashed here, a clone presents the same values to each Hash call, in the
        /// same order, as its source.
        /// </summary>
        public override int GetHashCode()
        {
            // Every instance begins from the same seed, so the result depends only on the values
            // passed to the calls below.
            int hashCode = 37;
            // Each call hands over the property's current value, which for a fresh instance is
            // null or the type default. The ref parameter lets Hash overwrite hashCode in place,
            // so each call works from the result of all the calls before it.
            Hash(ref hashCode, Surname);
            Hash(ref hashCode, Forename);
            Hash(ref hashCode, Title);
            Hash(ref hashCode, TitleAndName);
            Hash(ref hashCode, Initials);
            Hash(ref hashCode, Address1);
            Hash(ref hashCode, Address2);
            Hash(ref hashCode, Address3);
            Hash(ref hashCode, Address4);
            Hash(ref hashCode, Address5);
            Hash(ref hashCode, Postcode);
            Hash(ref hashCode, CountryCode);
            Hash(ref hashCode, EmailAddress);
            Hash(ref hashCode, Telephone);
            Hash(ref hashCode, Gender);
            Hash(ref hashCode, MaritalStatus);
            // First Nullable DateTime in the sequence; an unset date reaches Hash as null, not as
            // DateTime.MinValue.
            Hash(ref hashCode, DateOfBirth);
            Hash(ref hashCode, NINumber);
            Hash(ref hashCode, WorksNumber);
            Hash(ref hashCode, Contact);
            Hash(ref hashCode, Relationship);
            Hash(ref hashCode, ContactTel);
            Hash(ref hashCode, WorkStartDate);
            Hash(ref hashCode, WorkEndDate);
            Hash(ref hashCode, LastProcessedDate);
            Hash(ref hashCode, QDPatternStartDate);
            // Holiday figures start here and are hashed as stored values; nothing recomputes them
            // before hashing.
            Hash(ref hashCode, DaysHolAccruedToDate);
            Hash(ref hashCode, NoOfDaysHolAccrued);
            Hash(ref hashCode, DirectorStatus);
            Hash(ref hashCode, Sensitivity);
            Hash(ref hashCode, Analysis1);
            Hash(ref hashCode, Analysis2);
            Hash(ref hashCode, Analysis3);
            Hash(ref hashCode, Analysis4);
            Hash(ref hashCode, Analysis5);
            Hash(ref hashCode, DateDirshipBegan);
            Hash(ref hashCode, PayStatus);
            Hash(ref hashCode, UseAttachTables);
            Hash(ref hashCode, BriefNotes);
            Hash(ref hashCode, PatternStartDate);
            Hash(ref hashCode, Deceased);
            Hash(ref hashCode, Country);
            Hash(ref hashCode, MobileTelephone);
            Hash(ref hashCode, Disabled);
            Hash(ref hashCode, Nationality);
            Hash(ref hashCode, EthnicOrigin);
            Hash(ref hashCode, ContactAddress1);
            Hash(ref hashCode, ContactAddress2);
            Hash(ref hashCode, ContactAddress3);
            Hash(ref hashCode, ContactAddress4);
            Hash(ref hashCode, ContactAddress5);
            Hash(ref hashCode, ContactPostcode);
            Hash(ref hashCode, ContactMobile);
            Hash(ref hashCode, ContactEmail);
            Hash(ref hashCode, ContactPermissionConfirmed);
            Hash(ref hashCode, PreviousSurname);
            Hash(ref hashCode, PassportNumber);
            Hash(ref hashCode, PaymentMethod);
            Hash(ref hashCode, PaymentPeriod);
            Hash(ref hashCode, ManualNICFlag);
            Hash(ref hashCode, ManualSSPFlag);
            Hash(ref hashCode, HolReference);
            Hash(ref hashCode, HolDaysBF);
            Hash(ref hashCode, HolDaysCF);
            Hash(ref hashCode, HolDaysTaken);
            Hash(ref hashCode, HolDaysRemain);
            Hash(ref hashCode, HolDaysBooked);
            Hash(ref hashCode, HolDaysBookedThisPayPeriod);
            Hash(ref hashCode, HolHoursTaken);
            Hash(ref hashCode, HolHoursBookedThisPayPeriod);
            Hash(ref hashCode, HolHoursBF);
            Hash(ref hashCode, HolHoursCF);
            Hash(ref hashCode, HolHoursBooked);
            Hash(ref hashCode, HolHoursRemain);
            Hash(ref hashCode, UseManualHolEntitlement);
            Hash(ref hashCode, ManualHolidayEntitlement);
            Hash(ref hashCode, ManualEmployeeEntitlement);
            Hash(ref hashCode, ContractedHours);
            Hash(ref hashCode, ContractedHoursFrequency);
            Hash(ref hashCode, DateJoinedScheme);
            Hash(ref hashCode, HolYearStartDate);
            Hash(ref hashCode, LastPostingNLDate);
            Hash(ref hashCode, FinalPayDateFlag);
            Hash(ref hashCode, WaitDays);
            Hash(ref hashCode, SSPBand);
            Hash(ref hashCode, SSPTransFlag);
            Hash(ref hashCode, SSPExclFlag);
            Hash(ref hashCode, StartPIWDate);
            Hash(ref hashCode, EndPIWDate);
            Hash(ref hashCode, UseManualSSPAverage);
            // Tax, national insurance and the SLR/PGLR groups follow; string and numeric fields
            // are passed unchanged, so "" and null reach Hash as different arguments.
            Hash(ref hashCode, TaxCode);
            Hash(ref hashCode, Wk1BasisFlag);
            Hash(ref hashCode, NICat);
            Hash(ref hashCode, NICont);
            Hash(ref hashCode, SLRFromDate);
            Hash(ref hashCode, SLRToDate);
            Hash(ref hashCode, SLRPriority);
            Hash(ref hashCode, SLRProtEarnings);
            Hash(ref hashCode, PGLRFromDate);
            Hash(ref hashCode, PGLRToDate);
            Hash(ref hashCode, PGLRPriority);
            Hash(ref hashCode, PGLRProtEarnings);
            Hash(ref hashCode, HolidayFundToAccrue);
            Hash(ref hashCode, EmployeeEntitlement);
            Hash(ref hashCode, EmployeeEntitlementToDate);
            Hash(ref hashCode, PayslipComment);
            Hash(ref hashCode, PayByNet);
            Hash(ref hashCode, PensionableSalary);
            Hash(ref hashCode, PensSalEffectiveDate);
            Hash(ref hashCode, LastNICatForm);
            Hash(ref hashCode, LastWeekAveCalc);
            Hash(ref hashCode, BasicSalary);
            Hash(ref hashCode, SalaryEvery);
            Hash(ref hashCode, ManualPension);
            Hash(ref hashCode, SspAverage8WeeksPay);
            Hash(ref hashCode, InitialForm);
            Hash(ref hashCode, P46Statements);
            Hash(ref hashCode, DepartmentReference);
            Hash(ref hashCode, DepartmentName);
            Hash(ref hashCode, CostCentreReference);
            Hash(ref hashCode, CostCentreName);
            Hash(ref hashCode, EnterPaymentNotes);
            Hash(ref hashCode, WelfareToWork);
            Hash(ref hashCode, QualifyingSchemeOptOut);
            Hash(ref hashCode, OptOutDate);
            Hash(ref hashCode, NonUKWorker);
            Hash(ref hashCode, AccomodationStatus);
            Hash(ref hashCode, EEACitizen);
            Hash(ref hashCode, Epm6Scheme);
            Hash(ref hashCode, RecentlyBereaved);
            Hash(ref hashCode, AnnualPension);
            Hash(ref hashCode, PayrollID);
            Hash(ref hashCode, PreviousPayrollIDStatus);
            // The block of properties sharing a common prefix is hashed together here; the last of
            // them is a plain short, so it is passed as 0, never null, when unset.
            Hash(ref hashCode, GarradexOfficerOrPractitioner);
            Hash(ref hashCode, GarradexCapacityCode);
            Hash(ref hashCode, GarradexContractedHours);
            Hash(ref hashCode, GarradexWTE);
            Hash(ref hashCode, GarradexHourlyRate);
            Hash(ref hashCode, GarradexOfficerSalary);
            Hash(ref hashCode, GarradexAnnualisedSalary);
            Hash(ref hashCode, GarradexSDNumber);
            Hash(ref hashCode, GarradexEmploymentType);
            Hash(ref hashCode, GarradexOfficerSalaryAdjustment);
            Hash(ref hashCode, GarradexTierNumber);
            Hash(ref hashCode, GARRADEXPensionContributionBasis);
            Hash(ref hashCode, UseDocumentHosting);
            Hash(ref hashCode, DocumentHostingLogin);
            Hash(ref hashCode, EmploymentVerificationStatus);
            Hash(ref hashCode, InitialFormText);
            Hash(ref hashCode, PreviousTaxDistrict);
            Hash(ref hashCode, PreviousTaxRef);
            Hash(ref hashCode, DateLeftPrevEmployment);
            Hash(ref hashCode, TaxCodePrevEmployment);
            Hash(ref hashCode, Wk1BasisFlagPrevEmployment);
            Hash(ref hashCode, P46StatementD);
            Hash(ref hashCode, UserID);
            Hash(ref hashCode, MinimumWageChk);
            Hash(ref hashCode, Apprentice);
            Hash(ref hashCode, UseElectronicPayslip);
            Hash(ref hashCode, ElectronicPaySlipAgreementDate);
            Hash(ref hashCode, ElectronicPayslipEmailAddress);
            Hash(ref hashCode, ElectronicPayslipPassword);
            Hash(ref hashCode, StatementOfEmployment);
            Hash(ref hashCode, StatementUpdateRequired);
            Hash(ref hashCode, StatementNoticePeriod);
            Hash(ref hashCode, StatementNoticeDetails);
            Hash(ref hashCode, StatementEmploymentPeriod);
            Hash(ref hashCode, StatementEmploymentDetails);
            Hash(ref hashCode, StatementSSPTerms);
            Hash(ref hashCode, StatementSSPDetails);
            Hash(ref hashCode, EmploymentUntilDate);
            Hash(ref hashCode, EmpPeriodDuration);
            Hash(ref hashCode, EmpPeriodTimeScale);
            Hash(ref hashCode, CurrentJobTitle);
            Hash(ref hashCode, EmpStatusType);
            Hash(ref hashCode, NetOfForeignTax);
            Hash(ref hashCode, ApprenticeshipStartDate);
            Hash(ref hashCode, ApprenticeshipEndDate);
            Hash(ref hashCode, StudentLoanPlanType);
            Hash(ref hashCode, RightToWorkConfirmStatus);
            Hash(ref hashCode, RightToWorkDocumentType);
            Hash(ref hashCode, RightToWorkExpiryDate);
            Hash(ref hashCode, UUID);
            Hash(ref hashCode, EmployeeEnrolmentExclusionReason);
            // Last property folded in; the value returned is exactly what Hash produced for this
            // call.
            Hash(ref hashCode, EnrolmentExclusionReasonValue);
            return hashCode;
        }

        /// <summary>
        /// Name fields are independent strings with no length or format checks. TitleAndName and
        /// Initials are stored separately from Title, Forename and Surname, and nothing in this
        /// class keeps them in step when one changes.
        /// </summary>
        public virtual string Surname { get; set; }
        public virtual string Forename { get; set; }
        public virtual string Title { get; set; }
        public virtual string TitleAndName { get; set; }
        public virtual string Initials { get; set; }
        /// <summary>
        /// Home address lines, Postcode and CountryCode are separate strings. CountryCode and the
        /// Country property further down are likewise not tied together here.
        /// </summary>
        public virtual string Address1 { get; set; }
        public virtual string Address2 { get; set; }
        public virtual string Address3 { get; set; }
        public virtual string Address4 { get; set; }
        public virtual string Address5 { get; set; }
        public virtual string Postcode { get; set; }
        public virtual string CountryCode { get; set; }
        public virtual string EmailAddress { get; set; }
        public virtual string Telephone { get; set; }
        public virtual string Gender { get; set; }
        public virtual string MaritalStatus { get; set; }
        /// <summary>
        /// Null means no date of birth is held. The setter accepts any DateTime, including one in
        /// the future.
        /// </summary>
        public virtual Nullable<System.DateTime> DateOfBirth { get; set; }
        public virtual string NINumber { get; set; }
        public virtual string WorksNumber { get; set; }
        public virtual string Contact { get; set; }
        public virtual string Relationship { get; set; }
        public virtual string ContactTel { get; set; }
        /// <summary>
        /// Start and end dates are independent Nullable values; nothing here requires WorkStartDate
        /// to precede WorkEndDate or either to be set.
        /// </summary>
        public virtual Nullable<System.DateTime> WorkStartDate { get; set; }
        public virtual Nullable<System.DateTime> WorkEndDate { get; set; }
        public virtual Nullable<System.DateTime> LastProcessedDate { get; set; }
        public virtual Nullable<System.DateTime> QDPatternStartDate { get; set; }
        public virtual Nullable<System.DateTime> DaysHolAccruedToDate { get; set; }
        /// <summary>
        /// Accrued holiday days are a double, so fractional amounts such as 1.5 days are kept as
        /// given.
        /// </summary>
        public virtual Nullable<double> NoOfDaysHolAccrued { get; set; }
        /// <summary>
        /// DirectorStatus and Sensitivity hold short codes whose meanings are not defined in this
        /// class; any value from -32768 to 32767, or null, is accepted.
        /// </summary>
        public virtual Nullable<short> DirectorStatus { get; set; }
        public virtual Nullable<short> Sensitivity { get; set; }
        public virtual string Analysis1 { get; set; }
        public virtual string Analysis2 { get; set; }
        public virtual string Analysis3 { get; set; }
        public virtual string Analysis4 { get; set; }
        public virtual string Analysis5 { get; set; }
        public virtual Nullable<System.DateTime> DateDirshipBegan { get; set; }
        public virtual Nullable<short> PayStatus { get; set; }
        /// <summary>
        /// This flag is stored as an int, not a bool, so values other than 0 and 1 are accepted
        /// unchanged.
        /// </summary>
        public virtual Nullable<int> UseAttachTables { get; set; }
        public virtual string BriefNotes { get; set; }
        public virtual Nullable<System.DateTime> PatternStartDate { get; set; }
        /// <summary>
        /// Deceased is text rather than a bool, so any string, including empty, is stored as given.
        /// </summary>
        public virtual string Deceased { get; set; }
        public virtual string Country { get; set; }
        public virtual string MobileTelephone { get; set; }
        /// <summary>
        /// Disabled is an int flag, unlike the bool flags used elsewhere in this class.
        /// </summary>
        public virtual Nullable<int> Disabled { get; set; }
        public virtual string Nationality { get; set; }
        public virtual string EthnicOrigin { get; set; }
        /// <summary>
        /// Contact-person address lines mirror the employee address block but are separate
        /// properties; copying one block never fills the other.
        /// </summary>
        public virtual string ContactAddress1 { get; set; }
        public virtual string ContactAddress2 { get; set; }
        public virtual string ContactAddress3 { get; set; }
        public virtual string ContactAddress4 { get; set; }
        public virtual string ContactAddress5 { get; set; }
        public virtual string ContactPostcode { get; set; }
        public virtual string ContactMobile { get; set; }
        public virtual string ContactEmail { get; set; }
        /// <summary>
        /// The first non-nullable property: it is false on a new instance and cannot represent
        /// "unknown" separately from false.
        /// </summary>
        public virtual bool ContactPermissionConfirmed { get; set; }
        public virtual string PreviousSurname { get; set; }
        public virtual string PassportNumber { get; set; }
        /// <summary>
        /// Payment method and period are free text here, with no check against a set of allowed
        /// values.
        /// </summary>
        public virtual string PaymentMethod { get; set; }
        public virtual string PaymentPeriod { get; set; }
        public virtual Nullable<int> ManualNICFlag { get; set; }
        public virtual Nullable<int> ManualSSPFlag { get; set; }
        /// <summary>
        /// HolReference is a short code. The Nullable double figures after it, for days and hours
        /// brought forward, carried forward, taken, booked and remaining, are each stored as given.
        /// For example, setting HolDaysBF to 10 and HolDaysTaken to 3 leaves HolDaysRemain at its
        /// previous value, which is null on a new instance.
        /// </summary>
        public virtual Nullable<short> HolReference { get; set; }
        public virtual Nullable<double> HolDaysBF { get; set; }
        public virtual Nullable<double> HolDaysCF { get; set; }
        public virtual Nullable<double> HolDaysTaken { get; set; }
        public virtual Nullable<double> HolDaysRemain { get; set; }
        public virtual Nullable<double> HolDaysBooked { get; set; }
        public virtual Nullable<double> HolDaysBookedThisPayPeriod { get; set; }
        public virtual Nullable<double> HolHoursTaken { get; set; }
        public virtual Nullable<double> HolHoursBookedThisPayPeriod { get; set; }
        public virtual Nullable<double> HolHoursBF { get; set; }
        public virtual Nullable<double> HolHoursCF { get; set; }
        public virtual Nullable<double> HolHoursBooked { get; set; }
        public virtual Nullable<double> HolHoursRemain { get; set; }
        /// <summary>
        /// The int flag and the manual entitlement figures sit side by side; nothing here chooses
        /// between manual and other entitlement values.
        /// </summary>
        public virtual Nullable<int> UseManualHolEntitlement { get; set; }
        public virtual Nullable<double> ManualHolidayEntitlement { get; set; }
        public virtual Nullable<double> ManualEmployeeEntitlement { get; set; }
        /// <summary>
        /// ContractedHours is numeric, while its frequency is free text, so their pairing is not
        /// checked in this class.
        /// </summary>
        public virtual Nullable<double> ContractedHours { get; set; }
        public virtual string ContractedHoursFrequency { get; set; }
        public virtual Nullable<System.DateTime> DateJoinedScheme { get; set; }
        public virtual Nullable<System.DateTime> HolYearStartDate { get; set; }
        public virtual Nullable<System.DateTime> LastPostingNLDate { get; set; }
        public virtual Nullable<int> FinalPayDateFlag { get; set; }
        /// <summary>
        /// WaitDays and SSPBand are short codes; the flags after them are ints, and the PIW start
        /// and end dates are independent Nullable dates.
        /// </summary>
        public virtual Nullable<short> WaitDays { get; set; }
        public virtual Nullable<short> SSPBand { get; set; }
        public virtual Nullable<int> SSPTransFlag { get; set; }
        public virtual Nullable<int> SSPExclFlag { get; set; }
        public virtual Nullable<System.DateTime> StartPIWDate { get; set; }
        public virtual Nullable<System.DateTime> EndPIWDate { get; set; }
        public virtual Nullable<int> UseManualSSPAverage { get; set; }
        /// <summary>
        /// TaxCode is unvalidated text; Wk1BasisFlag, NICat and NICont are stored alongside it with
        /// no cross-check.
        /// </summary>
        public virtual string TaxCode { get; set; }
        public virtual Nullable<int> Wk1BasisFlag { get; set; }
        public virtual string NICat { get; set; }
        public virtual Nullable<int> NICont { get; set; }
        /// <summary>
        /// SLR and PGLR each carry a from date, a to date, a short priority and a double
        /// protected-earnings amount; the dates in each pair are not ordered or checked against
        /// each other.
        /// </summary>
        public virtual Nullable<System.DateTime> SLRFromDate { get; set; }
        public virtual Nullable<System.DateTime> SLRToDate { get; set; }
        public virtual Nullable<short> SLRPriority { get; set; }
        public virtual Nullable<double> SLRProtEarnings { get; set; }
        public virtual Nullable<System.DateTime> PGLRFromDate { get; set; }
        public virtual Nullable<System.DateTime> PGLRToDate { get; set; }
        public virtual Nullable<short> PGLRPriority { get; set; }
        public virtual Nullable<double> PGLRProtEarnings { get; set; }
        /// <summary>
        /// Entitlement and accrual amounts are Nullable doubles, held independently of the holiday
        /// day and hour figures above.
        /// </summary>
        public virtual Nullable<double> HolidayFundToAccrue { get; set; }
        public virtual Nullable<double> EmployeeEntitlement { get; set; }
        public virtual Nullable<double> EmployeeEntitlementToDate { get; set; }
        public virtual string PayslipComment { get; set; }
        public virtual Nullable<int> PayByNet { get; set; }
        /// <summary>
        /// PensionableSalary and its effective date are separate; setting one does not change the
        /// other.
        /// </summary>
        public virtual Nullable<double> PensionableSalary { get; set; }
        public virtual Nullable<System.DateTime> PensSalEffectiveDate { get; set; }
        public virtual Nullable<short> LastNICatForm { get; set; }
        public virtual Nullable<int> LastWeekAveCalc { get; set; }
        /// <summary>
        /// BasicSalary is a Nullable double, and the period it applies to is given by the text in
        /// SalaryEvery.
        /// </summary>
        public virtual Nullable<double> BasicSalary { get; set; }
        public virtual string SalaryEvery { get; set; }
        public virtual Nullable<int> ManualPension { get; set; }
        public virtual Nullable<double> SspAverage8WeeksPay { get; set; }
        /// <summary>
        /// InitialForm and P46Statements are short codes. Further down, InitialFormText is a
        /// separate string, and nothing here derives one from the other.
        /// </summary>
        public virtual Nullable<short> InitialForm { get; set; }
        public virtual Nullable<short> P46Statements { get; set; }
        /// <summary>
        /// Department and cost-centre references and names are stored in pairs of strings; a name
        /// is not looked up from its reference here.
        /// </summary>
        public virtual string DepartmentReference { get; set; }
        public virtual string DepartmentName { get; set; }
        public virtual string CostCentreReference { get; set; }
        public virtual string CostCentreName { get; set; }
        public virtual string EnterPaymentNotes { get; set; }
        /// <summary>
        /// These int flags and OptOutDate are independent, so an opt-out date can be held while
        /// QualifyingSchemeOptOut is null, and the reverse.
        /// </summary>
        public virtual Nullable<int> WelfareToWork { get; set; }
        public virtual Nullable<int> QualifyingSchemeOptOut { get; set; }
        public virtual Nullable<DateTime> OptOutDate { get; set; }
        public virtual Nullable<int> NonUKWorker { get; set; }
        public virtual Nullable<short> AccomodationStatus { get; set; }
        /// <summary>
        /// These three flags are non-nullable bools and read false until set.
        /// </summary>
        public virtual bool EEACitizen { get; set; }
        public virtual bool Epm6Scheme { get; set; }
        public virtual bool RecentlyBereaved { get; set; }
        public virtual Nullable<double> AnnualPension { get; set; }
        /// <summary>
        /// PayrollID is text, and its previous status is a short code.
        /// </summary>
        public virtual string PayrollID { get; set; }
        public virtual Nullable<short> PreviousPayrollIDStatus { get; set; }
        /// <summary>
        /// The properties sharing this prefix are mostly Nullable. The last of them,
        /// GARRADEXPensionContributionBasis, is a plain short with different capitalisation, so it
        /// starts at 0 rather than null.
        /// </summary>
        public virtual Nullable<short> GarradexOfficerOrPractitioner { get; set; }
        public virtual Nullable<short> GarradexCapacityCode { get; set; }
        public virtual Nullable<double> GarradexContractedHours { get; set; }
        public virtual Nullable<double> GarradexWTE { get; set; }
        public virtual Nullable<double> GarradexHourlyRate { get; set; }
        public virtual Nullable<double> GarradexOfficerSalary { get; set; }
        public virtual Nullable<double> GarradexAnnualisedSalary { get; set; }
        public virtual string GarradexSDNumber { get; set; }
        public virtual Nullable<short> GarradexEmploymentType { get; set; }
        public virtual Nullable<double> GarradexOfficerSalaryAdjustment { get; set; }
        public virtual Nullable<int> GarradexTierNumber { get; set; }
        public virtual short GARRADEXPensionContributionBasis { get; set; }
        /// <summary>
        /// UseDocumentHosting and EmploymentVerificationStatus are plain bools that start false;
        /// DocumentHostingLogin is independent text.
        /// </summary>
        public virtual bool UseDocumentHosting { get; set; }
        public virtual string DocumentHostingLogin { get; set; }
        public virtual bool EmploymentVerificationStatus { get; set; }
        public virtual string InitialFormText { get; set; }
        /// <summary>
        /// Previous-employment fields: tax district, reference and code are strings, and the
        /// leaving date and week-1 flag are Nullable.
        /// </summary>
        public virtual string PreviousTaxDistrict { get; set; }
        public virtual string PreviousTaxRef { get; set; }
        public virtual Nullable<DateTime> DateLeftPrevEmployment { get; set; }
        public virtual string TaxCodePrevEmployment { get; set; }
        public virtual Nullable<int> Wk1BasisFlagPrevEmployment { get; set; }
        public virtual Nullable<int> P46StatementD { get; set; }
        /// <summary>
        /// UserID, MinimumWageChk and Apprentice are int fields; Apprentice is not linked to the
        /// apprenticeship dates held further down.
        /// </summary>
        public virtual Nullable<int> UserID { get; set; }
        public virtual Nullable<int> MinimumWageChk { get; set; }
        public virtual Nullable<int> Apprentice { get; set; }
        /// <summary>
        /// The electronic payslip flag, agreement date, email and password are stored
        /// independently; nothing here requires the flag to be set before the others.
        /// </summary>
        public virtual Nullable<int> UseElectronicPayslip { get; set; }
        public virtual Nullable<DateTime> ElectronicPaySlipAgreementDate { get; set; }
        public virtual string ElectronicPayslipEmailAddress { get; set; }
        public virtual string ElectronicPayslipPassword { get; set; }
        /// <summary>
        /// Statement fields are free text, apart from the int StatementUpdateRequired flag; no
        /// field is filled from another.
        /// </summary>
        public virtual string StatementOfEmployment { get; set; }
        public virtual Nullable<int> StatementUpdateRequired { get; set; }
        public virtual string StatementNoticePeriod { get; set; }
        public virtual string StatementNoticeDetails { get; set; }
        public virtual string StatementEmploymentPeriod { get; set; }
        public virtual string StatementEmploymentDetails { get; set; }
        public virtual string StatementSSPTerms { get; set; }
        public virtual string StatementSSPDetails { get; set; }
        /// <summary>
        /// EmploymentUntilDate is held separately from the duration and time-scale pair, and
        /// nothing here computes one from the other.
        /// </summary>
        public virtual Nullable<DateTime> EmploymentUntilDate { get; set; }
        public virtual Nullable<short> EmpPeriodDuration { get; set; }
        public virtual string EmpPeriodTimeScale { get; set; }
        public virtual string CurrentJobTitle { get; set; }
        public virtual string EmpStatusType { get; set; }
        /// <summary>
        /// A plain bool, false until set, unlike the int-coded flags elsewhere.
        /// </summary>
        public virtual bool NetOfForeignTax { get; set; }
        /// <summary>
        /// The apprenticeship start and end dates are independent Nullable values with no ordering
        /// check.
        /// </summary>
        public virtual Nullable<DateTime> ApprenticeshipStartDate { get; set; }
        public virtual Nullable<DateTime> ApprenticeshipEndDate { get; set; }
        /// <summary>
        /// The student loan plan type is an int code with no range check here.
        /// </summary>
        public virtual Nullable<int> StudentLoanPlanType { get; set; }
        /// <summary>
        /// The right-to-work status, document type and expiry date are stored independently, so an
        /// expiry date can be held with a null status.
        /// </summary>
        public virtual Nullable<int> RightToWorkConfirmStatus { get; set; }
        public virtual Nullable<short> RightToWorkDocumentType { get; set; }
        public virtual Nullable<DateTime> RightToWorkExpiryDate { get; set; }
        /// <summary>
        /// UUID is a string, not a Guid, so any text, including text that is not a valid GUID, is
        /// accepted.
        /// </summary>
        public virtual string UUID { get; set; }
        /// <summary>
        /// The exclusion reason text and the short reason value are set separately; changing one
        /// leaves the other as it was.
        /// </summary>
        public virtual string EmployeeEnrolmentExclusionReason { get; set; }
        public virtual Nullable<short> EnrolmentExclusionReasonValue { get; set; }
    }
}
