/*
 * Enumerations of payroll, pension and auto-enrolment settings, plus a task-completion delegate.
 * Many types add alias members that reuse an earlier value, so two or more names stand for one
 * stored number. Each alias repeats the Description of the member it copies, so the text read for
 * a value is the same whichever name reflection picks for it. DefaultValue only marks a default
 * for code that reads the attribute; default(T) is still the member numbered zero.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace SDK.DomainServices.Interfaces
{
    [DefaultValue(StartingWorkForm.None)]
    public enum StartingWorkForm
    {
        /// <summary>
        /// None is 0 and NotSpecified and OldEmployee are aliases of it, so P45 is 1 and P46 is 2.
        /// A stored 0 can print as any of the three names.
        /// </summary>
        None,
        P45,
        P46,
        NotSpecified = None,
        OldEmployee = None
    }

    public enum AgreementToUseQualifyingPensionScheme
    {
        /// <summary>
        /// No is 0, Yes 1 and NotSure 2; with no DefaultValue attribute,
        /// default(AgreementToUseQualifyingPensionScheme) is No.
        /// </summary>
        No,
        Yes,
        NotSure
    }

    public enum HasNotifiedEmployerOfUsingQualifyingPensionScheme
    {
        No,
        Yes
    }

    [DefaultValue(PostponementOption.None)]
    public enum PostponementOption
    {
        /// <summary>
        /// Only three distinct values exist: 0 (None, Indefinite, Do), 1 (NextPRP, Date,
        /// EndOfPayReferencePeriod) and 2 (LastPRP, Prescribed). The five later names add no new
        /// value.
        /// </summary>
        [Description("None")]
        None,
        [Description("Align to next pay reference period")]
        NextPRP,
        [Description("Align to latest pay reference period")]
        LastPRP,
        [Description("None")]
        Indefinite = None,
        [Description("Align to next pay reference period")]
        Date = NextPRP,
        [Description("Align to latest pay reference period")]
        Prescribed = LastPRP,
        // The names the postponement date calculator (Autoenrolment.DomainServices) uses: Do leaves
        // the worker unpostponed, EndOfPayReferencePeriod postpones to the start of the next pay
        // reference period.
        [Description("None")]
        Do = None,
        [Description("Align to next pay reference period")]
        EndOfPayReferencePeriod = NextPRP
    }

    /// <summary>
    /// Month carries the DefaultValue, but default(SalaryEvery) is Week, the zero member; Month is
    /// 3 and Year 4.
    /// </summary>
    [DefaultValue(SalaryEvery.Month)]
    public enum SalaryEvery
    {
        [Description("Week")]
        Week, 
        [Description("Fortnight")]
        TwoWeeks, 
        [Description("Four Weeks")]
        FourWeeks, 
        [Description("Month")]
        Month, 
        [Description("Year")]
        Year,
        /// <summary>
        /// NotSpecified and None are both -1, outside the 0 to 4 range of real periods, so a test
        /// such as value &gt;= 0 would separate a set period from an unset one.
        /// </summary>
        [Description("")]
        NotSpecified = -1,
        [Description("")]
        None = NotSpecified
    }

    [DefaultValue(SchemeFundedBy.Employee)]
    public enum SchemeFundedBy
    {
        Employee,
        Employer
    }

    [DefaultValue(ShowReenrolmentPromptOption.Always)]
    public enum ShowReenrolmentPromptOption
    {
        /// <summary>
        /// Always is 0 and OnlyInWindow 1; each Description is the member name itself, without
        /// spaces.
        /// </summary>
        [Description("Always")]
        Always,
        [Description("OnlyInWindow")]
        OnlyInWindow
    }

    [DefaultValue(SchemeType.Specified)]
    public enum SchemeType
    {
        /// <summary>
        /// Absence and Entitlement share Specified's value 0, and Holiday and EntitlementCalculated
        /// share Calculated's value 1. A stored number therefore cannot tell an absence scheme from
        /// an entitlement scheme.
        /// </summary>
        Specified,
        Calculated,
        Absence = Specified,
        Holiday = Calculated,
        Entitlement = Specified,
        EntitlementCalculated = Calculated
    }

    [DefaultValue(RightToWorkDocumentType.None)]
    public enum RightToWorkDocumentType
    {
        /// <summary>
        /// None is 0 and the document types run from UKPassport at 1 to EUOther at 13 in
        /// declaration order. A type inserted before EUOther would shift every number after it.
        /// </summary>
        [Description("None")]
        None,
        [Description("UK Passport")]
        UKPassport,
        [Description("EU Passport")]
        EUPassport,
        [Description("EU National ID Card")]
        EUNationalIDCard,
        [Description("Biometric Residence Permit")]
        BiometricResidencePermit,
        [Description("Non EEA Passport With Endorsement")]
        NonEEAPassportWithEndorsement,
        [Description("EEA Residence Permit")]
        EEAResidencePermit,
        [Description("Other HO Issued Document")]
        OtherHOIssuedDocument,
        [Description("Birth Adoption Certification Plus NINO")]
        BirthAdoptionCertificationPlusNINO,
        [Description("Certificate Of Registration")]
        CertificateOfRegistration,
        [Description("HO Positive Verification Notice")]
        HOPositiveVerificationNotice,
        [Description("PVN Plus ARC")]
        PVNPlusARC,
        [Description("PVN Plus CoA")]
        PVNPlusCoA,
        [Description("EUOther")]
        EUOther,
        /// <summary>
        /// NotSpecified reads back as None (0) and PassportUkOrIrish as UKPassport (1).
        /// </summary>
        [Description("None")]
        NotSpecified = None,
        [Description("UK Passport")]
        PassportUkOrIrish = UKPassport
    }

    [DefaultValue(SchemeStartDateType.CompanyYear)]
    public enum SchemeStartDateType
    {
        CompanyYear,
        EmployeeStartDate,
        PersonnelDefinedDays = CompanyYear,
        MWStyle = EmployeeStartDate
    }

    [DefaultValue(StagingDatePostponementOption.Absolute)]
    public enum StagingDatePostponementOption
    {
        [Description("Absolute")]
        Absolute,
        [Description("Relative")]
        Relative,
        [Description("Absolute")]
        Indefinite = Absolute,
        [Description("Relative")]
        SpecificDate = Relative
    }

    [DefaultValue(StatutoryPaymentType.SMP)]
    public enum StatutoryPaymentType
    {
        /// <summary>
        /// SMP is 0, SAP 1, SPP 2 and SPPA 3; SPPA has no alias, so Paternity names SPP only.
        /// </summary>
        [Description("SMP")]
        SMP,
        [Description("SAP")]
        SAP,
        [Description("SPP")]
        SPP,
        [Description("SPPA")]
        SPPA,
        [Description("SMP")]
        Maternity = SMP,
        [Description("SAP")]
        Adoption = SAP,
        [Description("SPP")]
        Paternity = SPP
    }
    public enum PensionTypes
    {
        /// <summary>
        /// Other to MasterTrust take 0 to 9 by position, and from Occupational on the values are
        /// set explicitly as 10 to 16. Inserting a member before MasterTrust would push MasterTrust
        /// to 10 and make it collide with Occupational.
        /// </summary>
        [Description("Other")]
        Other,
        [Description("COMP")]
        Comp,
        [Description("COSR")]
        Cosr,
        [Description("CISR")]
        Cisr,
        [Description("COMB")]
        Comb,
        [Description("GPP")]
        Gpp,
        [Description("PPP")]
        Ppp,
        [Description("Stakeholder")]
        Stakeholder,
        [Description("Tiered GARRADEX")]
        TieredGARRADEX,
        /// <summary>
        /// Serializers that honour EnumMemberAttribute write this member as the text "Master
        /// Trust", with a space, instead of its name.
        /// </summary>
        [Description("Master Trust")]
        [EnumMember(Value = @"Master Trust")]
        MasterTrust,
        /// <summary>
        /// NotSpecified is -1 and GroupPersonalPension is 5, the value of Gpp.
        /// </summary>
        [Description("")]
        NotSpecified = -1,
        [Description("GPP")]
        GroupPersonalPension = Gpp,
        [Description("Occupational")]
        Occupational = 10,
        [Description("Partnership Pension")]
        PartnershipPension = 11,
        [Description("RIAS")]
        RIAS = 12,
        [Description("Non-RIAS")]
        NonRIAS = 13,
        [Description("Non-qualifying (established)")]
        NonQualifyingEstablished = 14,
        [Description("Non-qualifying AVC")]
        NonQualifyingAVC = 15,
        [Description("Simple")]
        Simple = 16,
        [Description("Non-qualifying (established)")]
        NonQualifying = NonQualifyingEstablished
    }

    [DefaultValue(TransactionStatus.NotSubmittedToSIPS)]
    public enum TransactionStatus
    {
        /// <summary>
        /// NotSubmittedToSIPS is 0 and each later member counts up by one, ending with OnHold at
        /// 20; only NotSpecified is set explicitly, to -1. Adding a status before OnHold would
        /// renumber every status after it.
        /// </summary>
        [Description("Not Submitted to SIPS")]
        NotSubmittedToSIPS,
        [Description("Payee Requires Approval")]
        PayeeRequiresApproval,
        [Description("Authorisation Required")]
        AuthorisationRequired,
        [Description("Submitted For Authorisation")]
        SubmittedForAuthorisation,
        [Description("Rejected")]
        Rejected,
        [Description("Query")]
        Query,
        [Description("Authorised")]
        Authorised,
        [Description("ReadyToSubmit")]
        ReadyToSubmit,
        [Description("TransferredToBank")]
        TransferredToBank,
        [Description("ReceivedByBank")]
        ReceivedByBank,
        [Description("Passed to Clearing")]
        PassedToClearing,
        [Description("Paid")]
        Paid,
        [Description("Do not pay through SIPS")]
        DoNotPayThroughSIPS,
        [Description("Failed Tier 1")]
        FailedTier1,
        [Description("Failed Pre Processing")]
        FailedPreProcessing,
        [Description("Failed Post Processing")]
        FailedPostProcessing,
        [Description("Failed Tier 2")]
        FailedTier2,
        [Description("Failed Tier 3")]
        FailedTier3,
        [Description("Returned")]
        Returned,
        [Description("Complete (Origin)")]
        CompleteInOrigin,
        [Description("On hold")]
        OnHold,
        [Description("Not Specified")]
        NotSpecified = -1
    }

    [DefaultValue(PensionableGrossPayType.FixedAmount)]
    public enum PensionableGrossPayType
    {
        [Description("Fixed Amount")]
        FixedAmount,
        [Description("Percentage")]
        Percentage
    }

    [DefaultValue(PensionOverrideType.None)]
    public enum PensionOverrideType
    {
        /// <summary>
        /// None, Full, NONE and Automatic are all 0. NONE differs from None only by case, so a
        /// case-insensitive parse of "none" gives 0 whichever name it matches.
        /// </summary>
        [Description("None")]
        None,
        [Description("Fixed Amount")]
        FixedAmount,
        [Description("Additional Amount")]
        AdditionalAmount,
        [Description("None")]
        Full = None,
        [Description("None")]
        NONE = None,
        [Description("None")]
        Automatic = None
    }

    [DefaultValue(WeeksPriorTo.Year)]
    public enum WeeksPriorTo
    {
        Year,
        Period,
        EmploymentStart = Year,
        Payday = Period,
        /// <summary>
        /// OneDay is set to 2, the next value after Year (0) and Period (1), so it is a third
        /// distinct option and not an alias.
        /// </summary>
        OneDay = 2
    }

    public enum VarianceType
    {
        [Description("Fixed Amount")]
        Fixed,
        [Description("Percentage")]
        Percentage,
        /// <summary>
        /// NA and NotSpecified are -1, Payroll is Fixed (0) and Personnel is Percentage (1).
        /// </summary>
        [Description("N/A")]
        NA = -1,
        [Description("N/A")]
        NotSpecified = NA,
        [Description("Fixed Amount")]
        Payroll = Fixed,
        [Description("Percentage")]
        Personnel = Percentage
    }

    public enum ValidationObjectType
    {
        /// <summary>
        /// No DefaultValue is given, so default(ValidationObjectType) is DTO and
        /// default(ValidationResultType) is Error, the zero members.
        /// </summary>
        DTO,
        Entity,
        Collection,
        Rule
    }

    public enum ValidationResultType
    {
        Error,
        Warning,
        Information,
        Authorisation
    }

    [DefaultValue(WorkerPostponementType.WorkerPostponementNone)]
    public enum WorkerPostponementType
    {
        [Description("No postponement")]
        WorkerPostponementNone,
        [Description("Worker Postponement Period")]
        WorkerPostponementPeriod,
        [Description("Worker Postponement Date")]
        WorkerPostponementDate
    }

    [DefaultValue(WorkerPostponementPeriod.None)]
    public enum WorkerPostponementPeriod
    {
        /// <summary>
        /// Each member's number equals its count of months: None 0, OneMonth 1, TwoMonths 2,
        /// ThreeMonths 3. None has an empty Description.
        /// </summary>
        [Description("")]
        None,
        [Description("1 month")]
        OneMonth,
        [Description("2 Months")]
        TwoMonths,
        [Description("3 Months")]
        ThreeMonths
    }

    /// <summary>
    /// Only one provider is defined, so default(TieredPensionProvider) is GARRADEX; there is no value
    /// for "no provider".
    /// </summary>
    public enum TieredPensionProvider
    {
        [Description("GARRADEX")]
        GARRADEX,
        /// <summary>
        /// NotSpecified must be assigned explicitly to mean no provider; its Description is empty.
        /// </summary>
        [Description("")]
        NotSpecified = -1
    }

    [DefaultValue(TrivialReason.NoReason)]
    public enum TrivialReason
    {
        /// <summary>
        /// NoReason is 0 and TCLS to PublicPenSchemeLS run from 1 to 3; NotSpecified, None and
        /// Unknown all read back as 0.
        /// </summary>
        [Description("No Reason")]
        NoReason,
        [Description("Trivial Commutation Lump Sum")]
        TCLS,
        [Description("Personal Pension Scheme Lump Sum")]
        PersonalPenSchemeLS,
        [Description("Public Service Pension Scheme Lump Sum")]
        PublicPenSchemeLS,
        [Description("No Reason")]
        NotSpecified = NoReason,
        [Description("No Reason")]
        None = NoReason,
        [Description("No Reason")]
        Unknown = NoReason
    }

    /// <summary>
    /// Handlers receive only the numeric id of the finished task.
    /// </summary>
    public delegate void TaskCompleted(int taskId);
}
