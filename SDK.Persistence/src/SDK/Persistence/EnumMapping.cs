/*
 * Declares a two-way conversion contract, as abstract overloads, between domain values and
 * primitive representations. For each mapped property there is one method that takes the domain
 * value and returns a short, int, double, bool, String or byte array (often nullable), and a
 * same-named overload that does the reverse. The class holds no state and converts nothing itself;
 * a concrete subclass supplies every body. The two overloads in a pair differ only by parameter
 * type, so the compiler picks the direction from the static type of the argument.
 */
using System;
using SDK.DomainServices.Interfaces;
using SDK.CrossCutting;

namespace SDK.Persistence
{
    /// <summary>
    /// Every member is abstract, so a non-abstract subclass must override all of them before it can
    /// be instantiated, and adding a member here forces each existing subclass to implement it. C#
    /// cannot overload on return type alone, so any new pair must take different parameter types in
    /// its two directions.
    /// </summary>
    public abstract class EnumMapping : IEnumMapping
    {
        /// <summary>
        /// Pairs like this one use plain short on both sides, so neither direction can express a
        /// missing value; an override has to turn every short it may receive into some result or
        /// throw.
        /// </summary>
        public abstract short MapHalfDayType(AbsenceHalfDayType value);
        public abstract AbsenceHalfDayType MapHalfDayType(short value);
        /// <summary>
        /// Here the outward direction returns Nullable&lt;short&gt;, so an override may report
        /// null, and the reverse receives Nullable&lt;short&gt;, so it must decide what a null
        /// input becomes.
        /// </summary>
        public abstract Nullable<short> MapAbsCategory(AbsenceCategory value);
        public abstract AbsenceCategory MapAbsCategory(Nullable<short> value);
        /// <summary>
        /// In String-backed pairs the reverse direction can receive null or text that matches no
        /// member, and the override decides whether that yields some member or an exception.
        /// </summary>
        public abstract String MapAbsenceType(AbsenceType value);
        public abstract AbsenceType MapAbsenceType(String value);
        public abstract String MapAbsenceReason(AbsenceReason value);
        public abstract AbsenceReason MapAbsenceReason(String value);
        public abstract short MapAccessRightReference(AccessRights value);
        public abstract AccessRights MapAccessRightReference(short value);
        /// <summary>
        /// The method names here do not follow the enum names (LockType goes through
        /// MapActivityType, AttachmentTypes through MapType), so these pairs are found by their
        /// parameter types.
        /// </summary>
        public abstract int MapActivityType(LockType value);
        public abstract LockType MapActivityType(int value);
        public abstract int MapType(AttachmentTypes value);
        public abstract AttachmentTypes MapType(int value);
        public abstract short MapAuditArea(AuditAreas value);
        public abstract AuditAreas MapAuditArea(short value);
        /// <summary>
        /// CoinValue is carried as a double, so the reverse override receives a floating-point
        /// number and must decide how to match it to a member.
        /// </summary>
        public abstract double MapCoinValue(CoinValue value);
        public abstract CoinValue MapCoinValue(double value);
        public abstract String MapHMRCPaymentOffice(PaymentOfficeLocation value);
        public abstract PaymentOfficeLocation MapHMRCPaymentOffice(String value);
        /// <summary>
        /// With bool on the primitive side only two representations exist, so the reverse direction
        /// can yield at most two distinct DiaryStyle results.
        /// </summary>
        public abstract bool MapDiaryHeadings(DiaryStyle value);
        public abstract DiaryStyle MapDiaryHeadings(bool value);
        public abstract Nullable<short> MapNationalHolidays(NationalHolidaySelections value);
        public abstract NationalHolidaySelections MapNationalHolidays(Nullable<short> value);
        public abstract String MapAccountType(BankAccountType value);
        public abstract BankAccountType MapAccountType(String value);
        public abstract String MapDednStatus(DeductionStatus value);
        public abstract DeductionStatus MapDednStatus(String value);
        /// <summary>
        /// Nullable&lt;int&gt; pairs work like the Nullable&lt;short&gt; ones: the outward side may
        /// return null and the reverse must handle a null input.
        /// </summary>
        public abstract Nullable<int> MapVarianceType(VarianceType value);
        public abstract VarianceType MapVarianceType(Nullable<int> value);
        public abstract String MapPortionToSecondAccountIs(AmountOrPercentage value);
        public abstract AmountOrPercentage MapPortionToSecondAccountIs(String value);
        /// <summary>
        /// These director NIC methods use Nullable&lt;NICategory&gt;, unlike the plain NICategory
        /// MapDirectorNICategoryPrevious1 to 3 further down. A literal null converts to both String
        /// and Nullable&lt;NICategory&gt;, so a call such as MapDirectorNICPrevious1(null) does not
        /// compile without a cast.
        /// </summary>
        public abstract String MapDirectorNICPrevious1(Nullable<NICategory> value);
        public abstract Nullable<NICategory> MapDirectorNICPrevious1(String value);
        public abstract String MapDirectorNICPrevious2(Nullable<NICategory> value);
        public abstract Nullable<NICategory> MapDirectorNICPrevious2(String value);
        public abstract String MapDirectorNICPrevious3(Nullable<NICategory> value);
        public abstract Nullable<NICategory> MapDirectorNICPrevious3(String value);
        public abstract String MapDirectorsCurrentNICategory(Nullable<NICategory> value);
        public abstract Nullable<NICategory> MapDirectorsCurrentNICategory(String value);
        public abstract String MapPaymentMethod(EmployeePaymentMethod value);
        public abstract EmployeePaymentMethod MapPaymentMethod(String value);
        public abstract String MapPaymentPeriod(EmployeePaymentPeriod value);
        public abstract EmployeePaymentPeriod MapPaymentPeriod(String value);
        /// <summary>
        /// NICategory has several independent entry points (MapNICategory, MapNICat and the
        /// director pairs), so each can be overridden with its own representation, and changing one
        /// leaves the others untouched.
        /// </summary>
        public abstract String MapNICategory(NICategory value);
        public abstract NICategory MapNICategory(String value);
        public abstract String MapSalaryEvery(SalaryEvery value);
        public abstract SalaryEvery MapSalaryEvery(String value);
        public abstract Nullable<short> MapStartingWorkForm(StartingWorkForm value);
        public abstract StartingWorkForm MapStartingWorkForm(Nullable<short> value);
        public abstract Nullable<short> MapP46Statements(P46Statements value);
        public abstract P46Statements MapP46Statements(Nullable<short> value);
        public abstract String MapContractedHoursEvery(EmployeeContractedHoursEvery value);
        public abstract EmployeeContractedHoursEvery MapContractedHoursEvery(String value);
        public abstract String MapEmploymentType(EmploymentStatusType value);
        public abstract EmploymentStatusType MapEmploymentType(String value);
        public abstract Nullable<short> MapEnrolmentExclusionReason(ExclusionReason value);
        public abstract ExclusionReason MapEnrolmentExclusionReason(Nullable<short> value);
        public abstract String MapGender(Gender value);
        public abstract Gender MapGender(String value);
        public abstract String MapMaritalStatus(MaritalStatus value);
        public abstract MaritalStatus MapMaritalStatus(String value);
        public abstract Nullable<short> MapDirectorStatus(DirectorStatus value);
        public abstract DirectorStatus MapDirectorStatus(Nullable<short> value);
        public abstract Nullable<short> MapPayStatus(PayStatus value);
        public abstract PayStatus MapPayStatus(Nullable<short> value);
        /// <summary>
        /// MapDeceased converts a bool rather than an enum, so the reverse must turn every possible
        /// String, null included, into one of two values.
        /// </summary>
        public abstract String MapDeceased(bool value);
        public abstract bool MapDeceased(String value);
        public abstract Nullable<short> MapRightToWorkDocumentType(RightToWorkDocumentType value);
        public abstract RightToWorkDocumentType MapRightToWorkDocumentType(Nullable<short> value);
        public abstract Nullable<int> MapLoanStatus(LoanStatus value);
        public abstract LoanStatus MapLoanStatus(Nullable<int> value);
        public abstract String MapNICat(NICategory value);
        public abstract NICategory MapNICat(String value);
        public abstract Nullable<short> MapJobHolderStatus(JobHolderStatus value);
        public abstract JobHolderStatus MapJobHolderStatus(Nullable<short> value);
        public abstract Nullable<short> MapAutoEnrolmentStatus(AutoEnrolmentStatus value);
        public abstract AutoEnrolmentStatus MapAutoEnrolmentStatus(Nullable<short> value);
        /// <summary>
        /// Five pairs convert PensionContributionType to String: this one, the two
        /// Local...PercentageFixFlag pairs and the two Is...DeductionPercentageOrAmount pairs. They
        /// are separate methods, so each can use its own encoding.
        /// </summary>
        public abstract String MapLocalAVCType(PensionContributionType value);
        public abstract PensionContributionType MapLocalAVCType(String value);
        public abstract String MapLocalEmployerPercentageFixFlag(PensionContributionType value);
        public abstract PensionContributionType MapLocalEmployerPercentageFixFlag(String value);
        public abstract String MapLocalEmployeePercentageFixFlag(PensionContributionType value);
        public abstract PensionContributionType MapLocalEmployeePercentageFixFlag(String value);
        public abstract Nullable<short> MapOverride(PensionOverrideType value);
        public abstract PensionOverrideType MapOverride(Nullable<short> value);
        /// <summary>
        /// MapNotes converts text rather than an enum; the String-taking overload produces the byte
        /// array and the Byte[]-taking overload produces the text.
        /// </summary>
        public abstract Byte[] MapNotes(String value);
        public abstract String MapNotes(Byte[] value);
        public abstract short MapPaymentType(StatutoryPaymentType value);
        public abstract StatutoryPaymentType MapPaymentType(short value);
        public abstract Nullable<int> MapFormReference(FormType value);
        public abstract FormType MapFormReference(Nullable<int> value);
        /// <summary>
        /// MapEntitlementAccrual uses AccrualMethod while MapHolidayFundAccrual uses a separate
        /// AccrueMethod type; they are distinct parameter types and are not interchangeable.
        /// </summary>
        public abstract String MapEntitlementAccrual(AccrualMethod value);
        public abstract AccrualMethod MapEntitlementAccrual(String value);
        public abstract Nullable<int> MapHolidayFundAccrual(AccrueMethod value);
        public abstract AccrueMethod MapHolidayFundAccrual(Nullable<int> value);
        public abstract bool MapSchemeFundedBy(SchemeFundedBy value);
        public abstract SchemeFundedBy MapSchemeFundedBy(bool value);
        public abstract Nullable<int> MapEntitlementPeriod(EntitlementPeriod value);
        public abstract EntitlementPeriod MapEntitlementPeriod(Nullable<int> value);
        public abstract Nullable<int> MapSchemeType(SchemeType value);
        public abstract SchemeType MapSchemeType(Nullable<int> value);
        public abstract Nullable<int> MapPriorToType(WeeksPriorTo value);
        public abstract WeeksPriorTo MapPriorToType(Nullable<int> value);
        public abstract Nullable<int> MapSchemeStartDateType(SchemeStartDateType value);
        public abstract SchemeStartDateType MapSchemeStartDateType(Nullable<int> value);
        public abstract String MapPaymentStatus(PaymentStatus value);
        public abstract PaymentStatus MapPaymentStatus(String value);
        public abstract Nullable<short> MapSubType(PaymentSubType value);
        public abstract PaymentSubType MapSubType(Nullable<short> value);
        public abstract Nullable<short> MapTrivialReason(TrivialReason value);
        public abstract TrivialReason MapTrivialReason(Nullable<short> value);
        public abstract Nullable<short> MapEmployerPays(EmployerPays value);
        public abstract EmployerPays MapEmployerPays(Nullable<short> value);
        public abstract String MapMultiplierDesc(FactorType value);
        public abstract FactorType MapMultiplierDesc(String value);
        public abstract String MapDirectorNICategoryPrevious1(NICategory value);
        public abstract NICategory MapDirectorNICategoryPrevious1(String value);
        public abstract String MapDirectorNICategoryPrevious2(NICategory value);
        public abstract NICategory MapDirectorNICategoryPrevious2(String value);
        public abstract String MapDirectorNICategoryPrevious3(NICategory value);
        public abstract NICategory MapDirectorNICategoryPrevious3(String value);
        public abstract String MapIsEmployerDeductionPercentageOrAmount(PensionContributionType value);
        public abstract PensionContributionType MapIsEmployerDeductionPercentageOrAmount(String value);
        public abstract String MapIsEmployeeDeductionPercentageOrAmount(PensionContributionType value);
        public abstract PensionContributionType MapIsEmployeeDeductionPercentageOrAmount(String value);
        public abstract Nullable<short> MapEmployerBandOption(PensionBandType value);
        public abstract PensionBandType MapEmployerBandOption(Nullable<short> value);
        public abstract Nullable<short> MapEmployeeBandOption(PensionBandType value);
        public abstract PensionBandType MapEmployeeBandOption(Nullable<short> value);
        public abstract Nullable<int> MapPensionType(PensionTypes value);
        public abstract PensionTypes MapPensionType(Nullable<int> value);
        public abstract Nullable<int> MapAEProvider(AEProvider value);
        public abstract AEProvider MapAEProvider(Nullable<int> value);
        /// <summary>
        /// The Suppress and Access pairs carry a Boolean as Nullable&lt;int&gt;, so each reverse
        /// override must decide which integers, and null, count as true.
        /// </summary>
        public abstract Nullable<int> MapSuppressEmployeeMessages(Boolean value);
        public abstract Boolean MapSuppressEmployeeMessages(Nullable<int> value);
        public abstract Nullable<int> MapSuppressProcessMessages(Boolean value);
        public abstract Boolean MapSuppressProcessMessages(Nullable<int> value);
        public abstract Nullable<int> MapSuppressOtherMessages(Boolean value);
        public abstract Boolean MapSuppressOtherMessages(Nullable<int> value);
        public abstract Nullable<int> MapAccessWeekly(Boolean value);
        public abstract Boolean MapAccessWeekly(Nullable<int> value);
        public abstract Nullable<int> MapAccessFort(Boolean value);
        public abstract Boolean MapAccessFort(Nullable<int> value);
        public abstract Nullable<int> MapAccessFour(Boolean value);
        public abstract Boolean MapAccessFour(Nullable<int> value);
        public abstract Nullable<int> MapAccessMonthly(Boolean value);
        public abstract Boolean MapAccessMonthly(Nullable<int> value);
        public abstract Nullable<int> MapAccessLower(Boolean value);
        public abstract Boolean MapAccessLower(Nullable<int> value);

        /// <summary>
        /// From here on, plain short pairs (InformationType, NoticeType, EnrolmentType,
        /// GroupEmployeesByOverride, ContributionBasedOn) are mixed with nullable ones; the plain
        /// ones cannot represent an absent value in either direction.
        /// </summary>
        public abstract short MapInformationType(AEInformationGiven value);
        public abstract AEInformationGiven MapInformationType(short value);
        /// <summary>
        /// MapFormat is nullable on both sides, so null is a valid input and a valid output in each
        /// direction.
        /// </summary>
        public abstract Nullable<int> MapFormat(Nullable<CorrespondenceFormat> value);
        public abstract Nullable<CorrespondenceFormat> MapFormat(Nullable<int> value);
        public abstract Nullable<short> MapPostponementType(AEPostponementType value);
        public abstract AEPostponementType MapPostponementType(Nullable<short> value);
        public abstract short MapNoticeType(AENoticeType value);
        public abstract AENoticeType MapNoticeType(short value);

        public abstract short MapEnrolmentType(EmployeeAutoEnrolmentType value);
        public abstract EmployeeAutoEnrolmentType MapEnrolmentType(short value);
        /// <summary>
        /// GroupEmployeeOption is mapped twice: MapGroupEmployeesBy uses Nullable&lt;short&gt;
        /// while MapGroupEmployeesByOverride uses plain short, so only the first can return or
        /// accept null.
        /// </summary>
        public abstract Nullable<short> MapGroupEmployeesBy(GroupEmployeeOption value);
        public abstract GroupEmployeeOption MapGroupEmployeesBy(Nullable<short> value);
        /// <summary>
        /// PostponementOption has three Nullable&lt;int&gt; pairs, one per postponement setting,
        /// and each can be overridden independently.
        /// </summary>
        public abstract Nullable<int> MapPostponeNewStarters(PostponementOption value);
        public abstract PostponementOption MapPostponeNewStarters(Nullable<int> value);
        public abstract Nullable<int> MapPostponePaySpike(PostponementOption value);
        public abstract PostponementOption MapPostponePaySpike(Nullable<int> value);
        public abstract Nullable<int> MapPostponeTwentyTwo(PostponementOption value);
        public abstract PostponementOption MapPostponeTwentyTwo(Nullable<int> value);
        public abstract Nullable<int> MapStagingDatePostponementType(StagingDatePostponementOption value);
        public abstract StagingDatePostponementOption MapStagingDatePostponementType(Nullable<int> value);
        public abstract short MapGroupEmployeesByOverride(GroupEmployeeOption value);
        public abstract GroupEmployeeOption MapGroupEmployeesByOverride(short value);
        public abstract Nullable<short> MapTieredPensionProvider(TieredPensionProvider value);
        public abstract TieredPensionProvider MapTieredPensionProvider(Nullable<short> value);
        public abstract Nullable<short> MapGARRADEXEmployerType(GARRADEXEmployerType value);
        public abstract GARRADEXEmployerType MapGARRADEXEmployerType(Nullable<short> value);
        public abstract short MapContributionBasedOn(ContributionBasedOn value);
        public abstract ContributionBasedOn MapContributionBasedOn(short value);

        public abstract Nullable<short> MapOfficerOrPractitioner(JobFamily value);
        public abstract JobFamily MapOfficerOrPractitioner(Nullable<short> value);
        public abstract Nullable<short> MapCapacityCode(CapacityCode value);
        public abstract CapacityCode MapCapacityCode(Nullable<short> value);
        public abstract Nullable<short> MapGARRADEXEmploymentType(GARRADEXEmploymentType value);
        public abstract GARRADEXEmploymentType MapGARRADEXEmploymentType(Nullable<short> value);

        /// <summary>
        /// MapCountry is the only pair in this group backed by a String; the others use
        /// Nullable&lt;short&gt;.
        /// </summary>
        public abstract Nullable<short> MapCurrency(CurrencyCode value);
        public abstract CurrencyCode MapCurrency(Nullable<short> value);
        public abstract Nullable<short> MapPaymentsAccountType(PaymentsAccountTypes value);
        public abstract PaymentsAccountTypes MapPaymentsAccountType(Nullable<short> value);
        public abstract Nullable<short> MapStatus(BankAccountStatus value);
        public abstract BankAccountStatus MapStatus(Nullable<short> value);
        public abstract String MapCountry(ISOCountryCodes value);
        public abstract ISOCountryCodes MapCountry(String value);
        public abstract Nullable<short> MapAccountPriority(BankAccountPriority value);
        public abstract BankAccountPriority MapAccountPriority(Nullable<short> value);

        /// <summary>
        /// BankAccountType is also mapped to a String by MapAccountType. This pair uses
        /// Nullable&lt;short&gt;, so the same member can have two representations depending on
        /// which method the caller uses.
        /// </summary>
        public abstract Nullable<short> MapBankAccountType(BankAccountType value);
        public abstract BankAccountType MapBankAccountType(Nullable<short> value);
        public abstract Nullable<short> MapCreditorStatus(CreditorStatus value);
        public abstract CreditorStatus MapCreditorStatus(Nullable<short> value);
        public abstract Nullable<short> MapCreditorType(CreditorType value);
        public abstract CreditorType MapCreditorType(Nullable<short> value);
        public abstract Nullable<short> MapTransactionStatus(TransactionStatus value);
        public abstract TransactionStatus MapTransactionStatus(Nullable<short> value);
    }
}
