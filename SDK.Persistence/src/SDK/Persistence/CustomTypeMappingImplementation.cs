/*
 * Converts domain enums, flags and note text to the values used for storage and back, with one
 * overridden pair of methods per mapped field from EnumMapping. The writer in each pair takes the
 * domain value. The reader takes the stored value. Writers use one of three forms: a numeric cast,
 * a fixed code chosen in a switch, or the text EnumHelpers.Description gives for the member.
 * Readers reverse that form. They replace a null, or a description that the lookup rejects with
 * ArgumentException, with a fixed fallback member. The class holds no state, so the pairs are
 * independent and can be called in any order.
 */
namespace SDK.Persistence
{
    using System;
    using System.Text;

    using SDK.CrossCutting;
    using SDK.DomainServices.Interfaces;

    /// <summary>
    /// Has no fields, and every member is an override or a private helper. Each pair of same-named
    /// overloads is one field's mapping: the overload taking the domain type writes, and the one
    /// taking the stored type reads.
    /// </summary>
    public class CustomTypeMappingImplementation : EnumMapping
    {
        /// <summary>
        /// Writes the enum's underlying number as a short. The nullable return is never null,
        /// because a value is always produced.
        /// </summary>
        public override short? MapAbsCategory(AbsenceCategory value)
        {
            return (short)value;
        }
        /// <summary>
        /// Reads a stored short back by a direct cast, and null becomes NotSpecified. Any number is
        /// accepted, because a C# enum cast does not check that a named member exists: a stored 7
        /// with no matching member still yields (AbsenceCategory)7.
        /// </summary>
        public override AbsenceCategory MapAbsCategory(short? value)
        {
            if (value != null)
            {
                return (AbsenceCategory)value;
            }

            return AbsenceCategory.NotSpecified;
        }

        /// <summary>
        /// Stores the member's description text rather than its number. The reader below looks that
        /// same text up, so the two must stay in step for a row to read back as the member that
        /// wrote it.
        /// </summary>
        public override string MapAbsenceType(AbsenceType value)
        {
            return EnumHelpers.Description(value);
        }

        /// <summary>
        /// Looks the stored text up by description. Only ArgumentException is caught; when it is
        /// thrown the method falls through to NotSpecified. Any other exception type still reaches
        /// the caller.
        /// </summary>
        public override AbsenceType MapAbsenceType(string value)
        {
            try
            {
                return EnumHelpers.GetValueFromDescription<AbsenceType>(value);
            }
            catch (ArgumentException)
            {
                // This may happen for some legacy data
            }

            return AbsenceType.NotSpecified;
        }

        /// <summary>
        /// The column is a plain short, so neither direction has a null case and the reader is a
        /// bare cast.
        /// </summary>
        public override short MapHalfDayType(AbsenceHalfDayType value)
        {
            return (short)value;
        }

        public override AbsenceHalfDayType MapHalfDayType(short value)
        {
            return (AbsenceHalfDayType)value;
        }

        public override string MapAbsenceReason(AbsenceReason value)
        {
            return EnumHelpers.Description(value);
        }

        /// <summary>
        /// Same shape as MapAbsenceType: a description lookup, with NotSpecified when the lookup
        /// throws ArgumentException.
        /// </summary>
        public override AbsenceReason MapAbsenceReason(string value)
        {
            try
            {
                return EnumHelpers.GetValueFromDescription<AbsenceReason>(value);
            }
            catch (ArgumentException)
            {
                // This may happen for some legacy data
            }

            return AbsenceReason.NotSpecified;
        }

        public override string MapPaymentMethod(EmployeePaymentMethod value)
        {
            return EnumHelpers.Description(value);
        }

        /// <summary>
        /// Description lookup with NotSpecified on ArgumentException, like the other text readers;
        /// the payment period pair below repeats it.
        /// </summary>
        public override EmployeePaymentMethod MapPaymentMethod(string value)
        {
            try
            {
                return EnumHelpers.GetValueFromDescription<EmployeePaymentMethod>(value);
            }
            catch (ArgumentException)
            {
                // This may happen for some legacy data
            }

            return EmployeePaymentMethod.NotSpecified;
        }


        public override string MapPaymentPeriod(EmployeePaymentPeriod value)
        {
            return EnumHelpers.Description(value);
        }

        public override EmployeePaymentPeriod MapPaymentPeriod(string value)
        {
            try
            {
                return EnumHelpers.GetValueFromDescription<EmployeePaymentPeriod>(value);
            }
            catch (ArgumentException)
            {
                // This may happen for some legacy data
            }

            return EmployeePaymentPeriod.NotSpecified;
        }

        /// <summary>
        /// Writes the underlying number. The reader turns null into NotSpecified, converting that
        /// member to int so both sides of ?? are numeric before the cast back.
        /// </summary>
        public override short? MapStartingWorkForm(StartingWorkForm value)
        {
            return (short)value;
        }

        public override StartingWorkForm MapStartingWorkForm(short? value)
        {
            return (StartingWorkForm)(value ?? (int)StartingWorkForm.NotSpecified);
        }

        public override short? MapP46Statements(P46Statements value)
        {
            return (short)value;
        }

        /// <summary>
        /// Same null rule as MapStartingWorkForm: a missing number reads as NotSpecified, and any
        /// other number is cast as it stands.
        /// </summary>
        public override P46Statements MapP46Statements(short? value)
        {
            return (P46Statements)(value ?? (int)P46Statements.NotSpecified);
        }

        public override string MapEmploymentType(EmploymentStatusType value)
        {
            return EnumHelpers.Description(value);
        }

        /// <summary>
        /// Text lookup with NotSpecified when the description is rejected with ArgumentException.
        /// </summary>
        public override EmploymentStatusType MapEmploymentType(string value)
        {
            try
            {
                return EnumHelpers.GetValueFromDescription<EmploymentStatusType>(value);
            }
            catch (ArgumentException)
            {
                // This may happen for some legacy data
            }

            return EmploymentStatusType.NotSpecified;
        }

        /// <summary>
        /// Writes a fixed code per member rather than the member's own number.
        /// NotAFixedRateDirector falls through to the NormalEarningsPeriod label, so both write 1
        /// and cannot be told apart once stored. Unlisted members write 0, the same code as
        /// NotSpecified.
        /// </summary>
        public override short? MapDirectorStatus(DirectorStatus value)
        {
            switch (value)
            {
                case DirectorStatus.NotSpecified:
                    return 0;
                case DirectorStatus.NotAFixedRateDirector:
                // we set the same value
                case DirectorStatus.NormalEarningsPeriod:
                    return 1;
                case DirectorStatus.YearlyEarningsPeriod:
                    return 2;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// Casts the stored code straight back, so a stored 1 reads as whatever member has the
        /// value 1, whichever of the two shared members wrote it. A written member comes back only
        /// where its numeric value equals its code. Null reads as NotSpecified.
        /// </summary>
        public override DirectorStatus MapDirectorStatus(short? value)
        {
            return (DirectorStatus)(value ?? (int)DirectorStatus.NotSpecified);
        }

        /// <summary>
        /// Writes fixed codes 0 to 3. Any member not listed writes 0, the code used for
        /// NotSpecified.
        /// </summary>
        public override short? MapPayStatus(PayStatus value)
        {
            switch (value)
            {
                case PayStatus.NotSpecified:
                    return 0;
                case PayStatus.NotReceivingPay:
                    return 1;
                case PayStatus.SmallEmployer:
                    return 2;
                case PayStatus.ReducedRate:
                    return 3;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Reads by a direct cast, not by a reverse switch. A round trip therefore holds only where
        /// PayStatus members have the same numbers as the codes written above. Null reads as
        /// NotSpecified.
        /// </summary>
        public override PayStatus MapPayStatus(short? value)
        {
            return (PayStatus)(value ?? (int)PayStatus.NotSpecified);
        }

        public override string MapGender(Gender value)
        {
            return EnumHelpers.Description(value);
        }

        /// <summary>
        /// Description lookup with NotSpecified on ArgumentException; MapMaritalStatus below
        /// follows the same rule.
        /// </summary>
        public override Gender MapGender(string value)
        {
            try
            {
                return EnumHelpers.GetValueFromDescription<Gender>(value);
            }
            catch (ArgumentException)
            {
                // This may happen for some legacy data
            }

            return Gender.NotSpecified;
        }

        public override string MapMaritalStatus(MaritalStatus value)
        {
            return EnumHelpers.Description(value);
        }

        public override MaritalStatus MapMaritalStatus(string value)
        {
            try
            {
                return EnumHelpers.GetValueFromDescription<MaritalStatus>(value);
            }
            catch (ArgumentException)
            {
                // This may happen for some legacy data
            }

            return MaritalStatus.NotSpecified;
        }

        /// <summary>
        /// Writes the member's number as an int; the result is never null.
        /// </summary>
        public override int? MapFormReference(FormType value)
        {
            return (int)value;
        }

        /// <summary>
        /// (short)FormType.FN2 is widened to int by the ?? operator, so a null column reads back as
        /// FN2 rather than as whatever member has the number 0.
        /// </summary>
        public override FormType MapFormReference(int? value)
        {
            // Return the default if none has been specified.
            return (FormType)(value ?? (short)FormType.FN2);
        }

        public override string MapPortionToSecondAccountIs(AmountOrPercentage value)
        {
            return EnumHelpers.Description(value);
        }

        /// <summary>
        /// Unlike the other description readers, this one catches every Exception, not only
        /// ArgumentException, and falls back to Amount in all those cases.
        /// </summary>
        public override AmountOrPercentage MapPortionToSecondAccountIs(string value)
        {
            try
            {
                return EnumHelpers.GetValueFromDescription<AmountOrPercentage>(value);
            }
            catch (Exception)
            {
                // This may happen for some legacy data
            }

            return AmountOrPercentage.Amount;
        }

        /// <summary>
        /// Maps a boolean value if person is deceased. Expects always value of D
        /// </summary>
        public override string MapDeceased(bool value)
        {
            // False is written as a single space, not an empty string or null, so the column
            // always holds one character.
            return value ? "D" : " ";
        }

        /// <summary>
        /// Only an exact, case-sensitive "D" reads as deceased. " ", "d", "" and null all read as
        /// false.
        /// </summary>
        public override bool MapDeceased(string value)
        {
            return value == "D";
        }

        public override string MapNICategory(NICategory value)
        {
            return EnumHelpers.Description(value);
        }

        /// <summary>
        /// Description lookup with NotSpecified on ArgumentException; MapNICat further down applies
        /// the same rule to the same enum.
        /// </summary>
        public override NICategory MapNICategory(string value)
        {
            try
            {
                return EnumHelpers.GetValueFromDescription<NICategory>(value);
            }
            catch (ArgumentException)
            {
                // This may happen for some legacy data
            }

            return NICategory.NotSpecified;
        }

        /// <summary>
        /// Plain numeric casts in both directions. The short column has no null case, and any
        /// stored number is accepted by the cast.
        /// </summary>
        public override short MapEnrolmentType(EmployeeAutoEnrolmentType value)
        {
            return (short)value;
        }

        public override EmployeeAutoEnrolmentType MapEnrolmentType(short value)
        {
            return (EmployeeAutoEnrolmentType)value;
        }

        public override short? MapEnrolmentExclusionReason(ExclusionReason value)
        {
            return (short)value;
        }

        /// <summary>
        /// Null reads as NotApplicable rather than a NotSpecified member. Other numbers are cast
        /// directly.
        /// </summary>
        public override ExclusionReason MapEnrolmentExclusionReason(short? value)
        {
            if (value != null)
            {
                return (ExclusionReason)value;
            }

            return ExclusionReason.NotApplicable;
        }

        public override short MapContributionBasedOn(ContributionBasedOn value)
        {
            return (short)value;
        }

        public override ContributionBasedOn MapContributionBasedOn(short value)
        {
            return (ContributionBasedOn)value;
        }

        /// <summary>
        /// Null passes through as null in both directions. Encoding.ASCII replaces any character
        /// outside 7-bit ASCII with '?', so "café" is stored as "caf?" and reads back that way.
        /// Only plain ASCII notes round-trip unchanged.
        /// </summary>
        public override byte[] MapNotes(string value)
        {
            if (value == null)
            {
                return null;
            }

            return Encoding.ASCII.GetBytes(value);
        }

        /// <summary>
        /// Decodes the stored bytes as ASCII. An empty array gives an empty string, not null.
        /// </summary>
        public override string MapNotes(byte[] value)
        {
            if (value == null)
            {
                return null;
            }

            return Encoding.ASCII.GetString(value);
        }


        /// <summary>
        /// Every message and access flag pair below uses one rule: true writes 1 and false writes
        /// 0, never null. Reading treats only 1 as true, so null, 0 and any other number such as 2
        /// or -1 read as false.
        /// </summary>
        public override int? MapSuppressEmployeeMessages(bool value)
        {
            return value ? 1 : 0;
        }

        public override bool MapSuppressEmployeeMessages(int? value)
        {
            return value == 1;
        }

        public override int? MapSuppressProcessMessages(bool value)
        {
            return value ? 1 : 0;
        }

        public override bool MapSuppressProcessMessages(int? value)
        {
            return value == 1;
        }

        public override int? MapSuppressOtherMessages(bool value)
        {
            return value ? 1 : 0;
        }

        public override bool MapSuppressOtherMessages(int? value)
        {
            return value == 1;
        }
        /// <summary>
        /// Same 1/0 encoding as the message flags above. The fortnightly, four-weekly, monthly and
        /// lower access pairs that follow repeat it.
        /// </summary>
        public override int? MapAccessWeekly(bool value)
        {
            return value ? 1 : 0;
        }

        public override bool MapAccessWeekly(int? value)
        {
            return value == 1;
        }
        public override int? MapAccessFort(bool value)
        {
            return value ? 1 : 0;
        }

        public override bool MapAccessFort(int? value)
        {
            return value == 1;
        }
        public override int? MapAccessFour(bool value)
        {
            return value ? 1 : 0;
        }

        public override bool MapAccessFour(int? value)
        {
            return value == 1;
        }
        public override int? MapAccessMonthly(bool value)
        {
            return value ? 1 : 0;
        }

        public override bool MapAccessMonthly(int? value)
        {
            return value == 1;
        }
        public override int? MapAccessLower(bool value)
        {
            return value ? 1 : 0;
        }

        public override bool MapAccessLower(int? value)
        {
            return value == 1;
        }

        /// <summary>
        /// Writes literal text per member instead of calling EnumHelpers.Description, while the
        /// reader looks text up by description. The pair round-trips only if each member's
        /// description matches the literal here, such as "Calendar Monthly" with its space. Members
        /// not listed write "Daily".
        /// </summary>
        public override string MapEntitlementAccrual(AccrualMethod value)
        {
            switch (value)
            {
                case AccrualMethod.Daily:
                    return "Daily";
                case AccrualMethod.Hourly:
                    return "Hourly";
                case AccrualMethod.CalendarMonthly:
                    return "Calendar Monthly";
                default:
                    return "Daily"; // Set default to Daily
            }
        }

        /// <summary>
        /// Falls back to Daily on ArgumentException, the same member the writer uses for unlisted
        /// values. Both an unknown member and unreadable text therefore end up as Daily.
        /// </summary>
        public override AccrualMethod MapEntitlementAccrual(string value)
        {
            try
            {
                return EnumHelpers.GetValueFromDescription<AccrualMethod>(value);
            }
            catch (ArgumentException)
            {
                // Unknown or not set, return daily as default
            }
            return AccrualMethod.Daily;
        }

        /// <summary>
        /// Fixed codes 0 to 3. Members outside the switch write 0, the OnFirstPayday code.
        /// </summary>
        public override int? MapHolidayFundAccrual(AccrueMethod value)
        {
            switch (value)
            {
                case AccrueMethod.OnFirstPayday:
                    return 0;
                case AccrueMethod.Daily:
                    return 1;
                case AccrueMethod.Hourly:
                    return 2;
                case AccrueMethod.CalendarMonthly:
                    return 3;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Direct cast back, with null reading as OnFirstPayday.
        /// </summary>
        public override AccrueMethod MapHolidayFundAccrual(int? value)
        {
            return (AccrueMethod)(value ?? (int)AccrueMethod.OnFirstPayday);
        }

        /// <summary>
        /// Stores the choice as a bool that is true only for Employee. Any other member, not only
        /// Employer, writes false and so reads back as Employer.
        /// </summary>
        public override bool MapSchemeFundedBy(SchemeFundedBy value)
        {
            return value == SchemeFundedBy.Employee;
        }

        public override SchemeFundedBy MapSchemeFundedBy(bool value)
        {
            return value ? SchemeFundedBy.Employee : SchemeFundedBy.Employer;
        }

        /// <summary>
        /// MonthlyOrNegotiated writes 0, Yearly 1 and WeeklyOrFortnightly 2. Unlisted members write
        /// 1, the Yearly code.
        /// </summary>
        public override int? MapEntitlementPeriod(EntitlementPeriod value)
        {
            switch (value)
            {
                case EntitlementPeriod.MonthlyOrNegotiated:
                    return 0;
                case EntitlementPeriod.Yearly:
                    return 1;
                case EntitlementPeriod.WeeklyOrFortnightly:
                    return 2;
                default:
                    return 1; // Default to yearly
            }
        }

     

        /// <summary>
        /// Null reads as Yearly, the member whose code the writer uses as its fallback. A stored
        /// number is cast directly.
        /// </summary>
        public override EntitlementPeriod MapEntitlementPeriod(int? value)
        {
            return (EntitlementPeriod)(value ?? (int)EntitlementPeriod.Yearly);
        }
      
       

        /// <summary>
        /// Two-state encoding: Holiday writes 1 and every other member writes 0. Reading maps 1 to
        /// Holiday and everything else, null included, to Absence. Any member other than Holiday or
        /// Absence therefore reads back as Absence.
        /// </summary>
        public override int? MapSchemeType(SchemeType value)
        {
            return value == SchemeType.Holiday ? 1 : 0;
        }

        public override SchemeType MapSchemeType(int? value)
        {
            return value == 1 ? SchemeType.Holiday : SchemeType.Absence;
        }

        /// <summary>
        /// Same two-state shape: Payday is 1. Every other number, and null, reads as
        /// EmploymentStart.
        /// </summary>
        public override int? MapPriorToType(WeeksPriorTo value)
        {
            return value == WeeksPriorTo.Payday ? 1 : 0;
        }

        public override WeeksPriorTo MapPriorToType(int? value)
        {
            return value == 1 ? WeeksPriorTo.Payday : WeeksPriorTo.EmploymentStart;
        }

        /// <summary>
        /// PersonnelDefinedDays writes 0 and MWStyle 1. Any other member also writes 0.
        /// </summary>
        public override int? MapSchemeStartDateType(SchemeStartDateType value)
        {
            switch (value)
            {
                case SchemeStartDateType.PersonnelDefinedDays:
                    return 0;
                case SchemeStartDateType.MWStyle:
                    return 1;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Null reads as PersonnelDefinedDays; other numbers are cast directly.
        /// </summary>
        public override SchemeStartDateType MapSchemeStartDateType(int? value)
        {
            return (SchemeStartDateType)(value ?? (int)SchemeStartDateType.PersonnelDefinedDays);
        }

        /// <summary>
        /// The codes are single bits (1, 2, 4, 8, 16). The switch matches only single members, so a
        /// combined value such as England and Wales falls to default and is written as its number. The
        /// reader casts the number back as it is, so a stored 3 becomes that combination.
        /// </summary>
        public override short? MapNationalHolidays(NationalHolidaySelections value)
        {
            switch (value)
            {
                case NationalHolidaySelections.NotSet:
                    return 0;
                case NationalHolidaySelections.England:
                    return 1;
                case NationalHolidaySelections.Wales:
                    return 2;
                case NationalHolidaySelections.Northern_Ireland:
                    return 4;
                case NationalHolidaySelections.Scotland:
                    return 8;
                case NationalHolidaySelections.Isle_Of_Man:
                    return 16;
                default:
                    return (short)value;
            }
        }

        /// <summary>
        /// Null reads as NotSet, the member the writer stores as 0.
        /// </summary>
        public override NationalHolidaySelections MapNationalHolidays(short? value)
        {
            return (NationalHolidaySelections)(value ?? (int)NationalHolidaySelections.NotSet);
        }

        

        public override string MapDednStatus(DeductionStatus value)
        {
            return EnumHelpers.Description(value);
        }

        /// <summary>
        /// Unlike most text readers here, the fallback on ArgumentException is Unknown rather than
        /// NotSpecified.
        /// </summary>
        public override DeductionStatus MapDednStatus(string value)
        {
            try
            {
                return EnumHelpers.GetValueFromDescription<DeductionStatus>(value);
            }
            catch (ArgumentException)
            {
                // This should not happen, it is a domain error, return an unknown
            }

            return DeductionStatus.Unknown;
        }
        public override string MapPaymentStatus(PaymentStatus value)
        {
            return EnumHelpers.Description(value);
        }

        /// <summary>
        /// Falls back to NotSpecified when the lookup throws ArgumentException.
        /// </summary>
        public override PaymentStatus MapPaymentStatus(string value)
        {
            try
            {
                return EnumHelpers.GetValueFromDescription<PaymentStatus>(value);
            }
            catch (ArgumentException)
            {
                // This should not happen, it is a domain error, return an unknown
            }
            return PaymentStatus.NotSpecified;
        }

        /// <summary>
        /// Fixed codes 0 to 2. Unlisted members write 0, the NoEarnings code.
        /// </summary>
        public override short? MapEmployerPays(EmployerPays value)
        {
            switch (value)
            {
                case EmployerPays.NoEarnings:
                    return 0;
                case EmployerPays.OneHundredPercent:
                    return 1;
                case EmployerPays.RoundedUpAmount:
                    return 2;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Null reads as NoEarnings; other numbers are cast directly.
        /// </summary>
        public override EmployerPays MapEmployerPays(short? value)
        {
            return (EmployerPays)(value ?? (int)EmployerPays.NoEarnings); 
        }

        /// <summary>
        /// Fixed codes 0 to 2. Unlisted members write 0, the NoPaymentPlacedInAbeyance code.
        /// </summary>
        public override int? MapLoanStatus(LoanStatus value)
        {
            switch (value)
            {
                case LoanStatus.NoPaymentPlacedInAbeyance:
                    return 0;
                case LoanStatus.PaymentReduced:
                    return 1;
                case LoanStatus.NoPaymentCharge56p24og:
                    return 2;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Null reads as NoPaymentPlacedInAbeyance; other numbers are cast directly.
        /// </summary>
        public override LoanStatus MapLoanStatus(int? value)
        {
            return (LoanStatus)(value ?? (int)LoanStatus.NoPaymentPlacedInAbeyance);
        }
        public override string MapLocalAVCType(PensionContributionType value)
        {
            return EnumHelpers.Description(value);
        }

        /// <summary>
        /// This pair and the two fix-flag pairs below behave the same way: description out,
        /// description lookup in, and AbsoluteAmount when the lookup throws ArgumentException.
        /// </summary>
        public override PensionContributionType MapLocalAVCType(string value)
        {
            try
            {
                return EnumHelpers.GetValueFromDescription<PensionContributionType>(value);
            }
            catch (ArgumentException)
            {
                // This may happen for some legacy data
            }

            return PensionContributionType.AbsoluteAmount;
        }
        public override string MapLocalEmployerPercentageFixFlag(PensionContributionType value)
        {
            return EnumHelpers.Description(value);
        }

        public override PensionContributionType MapLocalEmployerPercentageFixFlag(string value)
        {
            try
            {
                return EnumHelpers.GetValueFromDescription<PensionContributionType>(value);
            }
            catch (ArgumentException)
            {
                // This may happen for some legacy data
            }

            return PensionContributionType.AbsoluteAmount;
        }
        public override string MapLocalEmployeePercentageFixFlag(PensionContributionType value)
        {
            return EnumHelpers.Description(value);
        }

        public override PensionContributionType MapLocalEmployeePercentageFixFlag(string value)
        {
            try
            {
                return EnumHelpers.GetValueFromDescription<PensionContributionType>(value);
            }
            catch (ArgumentException)
            {
                // This may happen for some legacy data
            }

            return PensionContributionType.AbsoluteAmount;
        }

        public override short? MapOverride(PensionOverrideType value)
        {
            return (short)value;
        }

        /// <summary>
        /// Null reads as Full; other numbers are cast directly.
        /// </summary>
        public override PensionOverrideType MapOverride(short? value)
        {
            return (PensionOverrideType)(value ?? (int)PensionOverrideType.Full);
        }
        public override string MapMultiplierDesc(FactorType value)
        {
            return EnumHelpers.Description(value);
        }

        /// <summary>
        /// Falls back to Multiplier when the description lookup throws ArgumentException.
        /// </summary>
        public override FactorType MapMultiplierDesc(string value)
        {
            try
            {
                return EnumHelpers.GetValueFromDescription<FactorType>(value);
            }
            catch (ArgumentException)
            {
                // This may happen for some legacy data
            }

            return FactorType.Multiplier; // Atleast set the default to a multiplier
        }

        /// <summary>
        /// Non-nullable int column, so the casts have no null case in either direction.
        /// </summary>
        public override int MapType(AttachmentTypes value)
        {
            return (int)value;
        }

        public override AttachmentTypes MapType(int value)
        {
            return (AttachmentTypes)value;
        }
      

        /// <summary>
        /// The number written is the member's description parsed by double.Parse, which uses the
        /// current culture. A description that does not parse throws FormatException, and nothing
        /// here catches it.
        /// </summary>
        public override double MapCoinValue(CoinValue value)
        {
            return double.Parse(EnumHelpers.Description(value));
        }

        /// <summary>
        /// Formats the double with ToString under the current culture and looks that text up by
        /// description, so the description must match the formatted form exactly. For example, 0.5
        /// formats as "0.5" under a culture with a decimal point, and would not match a description
        /// "0.50" even though that text parses to the same number on write. Unmatched values fall
        /// back to None on ArgumentException.
        /// </summary>
        public override CoinValue MapCoinValue(double value)
        {
            try
            {
                return EnumHelpers.GetValueFromDescription<CoinValue>(value.ToString());
            }
            catch (ArgumentException)
            {
                // This should not happen, it is a domain error, return an unknown
            }

            return CoinValue.None;
        }

        /// <summary>
        /// SMP, SAP and SPP write 1, 2 and 3. Any other member writes 0, which the reader below
        /// turns into SMP.
        /// </summary>
        public override short MapPaymentType(StatutoryPaymentType value)
        {
            switch(value)
            {
                case StatutoryPaymentType.SMP:
                    return 1;
                case StatutoryPaymentType.SAP:
                    return 2;
                case StatutoryPaymentType.SPP:
                    return 3;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Reverses the writer: 1, 2 and 3 read back as SMP, SAP and SPP; any other number as SMP.
        /// </summary>
        public override StatutoryPaymentType MapPaymentType(short value)
        {
            switch(value)
            {
                case 2:
                    return StatutoryPaymentType.SAP;
                case 3:
                    return StatutoryPaymentType.SPP;
                default:
                    return StatutoryPaymentType.SMP;
            }
        }

        public override int? MapPensionType(PensionTypes value)
        {
            return (int)value;
        }
        /// <summary>
        /// Null reads as NotSpecified; other numbers are cast directly.
        /// </summary>
        public override PensionTypes MapPensionType(int? value)
        {
            return (PensionTypes)(value ?? (int)PensionTypes.NotSpecified);
        }

        public override short? MapEmployeeBandOption(PensionBandType value)
        {
            return (short)value;
        }

        /// <summary>
        /// Null reads as Full. The employer band pair below uses the same rule.
        /// </summary>
        public override PensionBandType MapEmployeeBandOption(short? value)
        {
            return (PensionBandType)(value ?? (int)PensionBandType.Full);
        }
        public override short? MapEmployerBandOption(PensionBandType value)
        {
            return (short)value;
        }

        public override PensionBandType MapEmployerBandOption(short? value)
        {
            return (PensionBandType)(value ?? (int)PensionBandType.Full);
        }

        public override short? MapAutoEnrolmentStatus(AutoEnrolmentStatus value)
        {
            return (short)value;
        }
        /// <summary>
        /// Null reads as NotEnrolled; other numbers are cast directly.
        /// </summary>
        public override AutoEnrolmentStatus MapAutoEnrolmentStatus(short? value)
        {
            return (AutoEnrolmentStatus)(value ?? (int)AutoEnrolmentStatus.NotEnrolled);
        }
        public override short? MapJobHolderStatus(JobHolderStatus value)
        {
            return (short)value;
        }

        /// <summary>
        /// Null reads as NotSet; other numbers are cast directly.
        /// </summary>
        public override JobHolderStatus MapJobHolderStatus(short? value)
        {
            return (JobHolderStatus)(value ?? (int)JobHolderStatus.NotSet);
        }

        public override string MapIsEmployeeDeductionPercentageOrAmount(PensionContributionType value)
        {
            return EnumHelpers.Description(value);
        }

        /// <summary>
        /// No lookup and no exception path: the stored text is compared with Percentage's
        /// description. Anything else, including null, empty text or another member's description,
        /// reads as AbsoluteAmount. The employer pair below uses the same rule.
        /// </summary>
        public override PensionContributionType MapIsEmployeeDeductionPercentageOrAmount(string value)
        {
            return (value == EnumHelpers.Description(PensionContributionType.Percentage)) ? PensionContributionType.Percentage : PensionContributionType.AbsoluteAmount;
        }

        public override string MapIsEmployerDeductionPercentageOrAmount(PensionContributionType value)
        {
            return EnumHelpers.Description(value);
        }

        public override PensionContributionType MapIsEmployerDeductionPercentageOrAmount(string value)
        {
            return (value == EnumHelpers.Description(PensionContributionType.Percentage)) ? PensionContributionType.Percentage : PensionContributionType.AbsoluteAmount;
        }

        public override int? MapAEProvider(AEProvider value)
        {
            return (int)value;        }

        /// <summary>
        /// Null reads as NotSelected; any other number is cast directly.
        /// </summary>
        public override AEProvider MapAEProvider(int? value)
        {
            return value==null?AEProvider.NotSelected:(AEProvider)(value);
        }

        /// <summary>
        /// NotSpecified and unlisted members write null rather than a number. Payroll writes 0 and
        /// Personnel writes 1.
        /// </summary>
        public override int? MapVarianceType(VarianceType value)
        {
            switch (value)
            {
                case VarianceType.NotSpecified:
                    return null;
                case VarianceType.Payroll:
                    return 0;
                case VarianceType.Personnel:
                    return 1;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Null reads as NotSpecified, matching the writer. A stored 0 or 1 is cast directly, so it
        /// recovers Payroll or Personnel only if those members have the numbers 0 and 1.
        /// </summary>
        public override VarianceType MapVarianceType(int? value)
        {
            return (VarianceType)(value ?? (int)VarianceType.NotSpecified);
        }

        /// <summary>
        /// True only for WordProcessor. Every other member stores false and reads back as
        /// LetterWriter.
        /// </summary>
        public override bool MapDiaryHeadings(DiaryStyle value)
        {
            return value == DiaryStyle.WordProcessor;
        }

        public override DiaryStyle MapDiaryHeadings(bool value)
        {
            return value ? DiaryStyle.WordProcessor : DiaryStyle.LetterWriter;
        }

        public override string MapHMRCPaymentOffice(PaymentOfficeLocation value)
        {
            return EnumHelpers.Description(value);
        }

        /// <summary>
        /// Description lookup. ArgumentException leads to the Unknown fallback after the catch.
        /// </summary>
        public override PaymentOfficeLocation MapHMRCPaymentOffice(string value)
        {
            try
            {
                return EnumHelpers.GetValueFromDescription<PaymentOfficeLocation>(value);
            }
            catch (ArgumentException)
            {
                // This may happen for some legacy data
            }

            return PaymentOfficeLocation.Unknown; // Default to unknown, as we do not have NotSpecified
        }
      
        /// <summary>
        /// Shared by the four nullable NI category pairs below. A missing category is written as an
        /// empty string, not null, so the column holds text even when no category is set.
        /// </summary>
        private string MapNullableNICat(NICategory? value)
        {
            if (value.HasValue)
            {
                return EnumHelpers.Description(value.Value);
            }
            else
            {
                return string.Empty; // In this case we say this value is: NotSpecifed
            }
        }

        /// <summary>
        /// Null or empty text returns null without calling the lookup, and text the lookup rejects
        /// with ArgumentException also returns null. The empty string written by the overload above
        /// therefore reads back as null, which completes the round trip.
        /// </summary>
        private NICategory? MapNullableNICat(string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                try
                {
                    return EnumHelpers.GetValueFromDescription<NICategory>(value);
                }
                catch (ArgumentException)
                {
                    // This may happen for some legacy data
                }
            }

            return null;
        }

        /// <summary>
        /// Delegates to the shared nullable helper. The Previous2, Previous3 and current-category
        /// pairs below do the same.
        /// </summary>
        public override string MapDirectorNICPrevious1(NICategory? value)
        {
            return MapNullableNICat(value);
        }

        public override NICategory? MapDirectorNICPrevious1(string value)
        {
            return MapNullableNICat(value);
        }

        public override string MapDirectorNICPrevious2(NICategory? value)
        {
            return MapNullableNICat(value);
        }

        public override NICategory? MapDirectorNICPrevious2(string value)
        {
            return MapNullableNICat(value);
        }

        public override string MapDirectorNICPrevious3(NICategory? value)
        {
            return MapNullableNICat(value);
        }

        public override NICategory? MapDirectorNICPrevious3(string value)
        {
            return MapNullableNICat(value);
        }
       
        public override string MapDirectorsCurrentNICategory(NICategory? value)
        {
            return MapNullableNICat(value);
        }

        public override NICategory? MapDirectorsCurrentNICategory(string value)
        {
            return MapNullableNICat(value);
        }

        /// <summary>
        /// Non-nullable variant: writes the description directly, with no empty-string case because
        /// a value is always present.
        /// </summary>
        public override string MapDirectorNICategoryPrevious1(NICategory value)
        {
            return EnumHelpers.Description(value);
        }

        /// <summary>
        /// Null or empty text skips the lookup and reads as NotSpecified, as does text the lookup
        /// rejects. Previous2 and Previous3 repeat this logic.
        /// </summary>
        public override NICategory MapDirectorNICategoryPrevious1(string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                try
                {
                    return EnumHelpers.GetValueFromDescription<NICategory>(value);
                }
                catch (ArgumentException)
                {
                    // This may happen for some legacy data
                }
            }
            return NICategory.NotSpecified;
        }

        public override string MapDirectorNICategoryPrevious2(NICategory value)
        {
            return EnumHelpers.Description(value);
        }

        public override NICategory MapDirectorNICategoryPrevious2(string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                try
                {
                    return EnumHelpers.GetValueFromDescription<NICategory>(value);
                }
                catch (ArgumentException)
                {
                    // This may happen for some legacy data
                }
            }
            return NICategory.NotSpecified;
        }

        public override string MapDirectorNICategoryPrevious3(NICategory value)
        {
            return EnumHelpers.Description(value);
        }

        public override NICategory MapDirectorNICategoryPrevious3(string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                try
                {
                    return EnumHelpers.GetValueFromDescription<NICategory>(value);
                }
                catch (ArgumentException)
                {
                    // This may happen for some legacy data
                }
            }
            return NICategory.NotSpecified;
        }

        public override string MapAccountType(BankAccountType value)
        {
            return EnumHelpers.Description(value);
        }

        /// <summary>
        /// Text form of BankAccountType. MapBankAccountType further down stores the same enum as a
        /// number, so a value written by one pair is not readable by the other. Rejected text falls
        /// back to NotSpecified.
        /// </summary>
        public override BankAccountType MapAccountType(string value)
        {
            try
            {
                return EnumHelpers.GetValueFromDescription<BankAccountType>(value);
            }
            catch (ArgumentException)
            {
                // This may happen for some legacy data
            }

            return BankAccountType.NotSpecified;
        }

        public override string MapSalaryEvery(SalaryEvery value)
        {
            return EnumHelpers.Description(value);
        }

        /// <summary>
        /// Description lookup with NotSpecified on ArgumentException; the contracted-hours pair
        /// below repeats it.
        /// </summary>
        public override SalaryEvery MapSalaryEvery(string value)
        {
            try
            {
                return EnumHelpers.GetValueFromDescription<SalaryEvery>(value);
            }
            catch (ArgumentException)
            {
                // This may happen for some legacy data
            }

            return SalaryEvery.NotSpecified;
        }

        public override string MapContractedHoursEvery(EmployeeContractedHoursEvery value)
        {
            return EnumHelpers.Description(value);
        }

        public override EmployeeContractedHoursEvery MapContractedHoursEvery(string value)
        {
            try
            {
                return EnumHelpers.GetValueFromDescription<EmployeeContractedHoursEvery>(value);
            }
            catch (ArgumentException)
            {
                // This may happen for some legacy data
            }

            return EmployeeContractedHoursEvery.NotSpecified;
        }

        public override short MapAccessRightReference(AccessRights value)
        {
            return (short)value;
        }

        /// <summary>
        /// Bare cast from a non-nullable short; any stored number is accepted.
        /// </summary>
        public override AccessRights MapAccessRightReference(short value)
        {
            return (AccessRights)value;
        }

        public override string MapNICat(NICategory value)
        {
            return EnumHelpers.Description(value);
        }

        /// <summary>
        /// Same rule as MapNICategory: a description lookup with NotSpecified on ArgumentException.
        /// Unlike the director readers, it does not check for empty text first, so empty input goes
        /// to the lookup.
        /// </summary>
        public override NICategory MapNICat(string value)
        {
            try
            {
                return EnumHelpers.GetValueFromDescription<NICategory>(value);
            }
            catch (ArgumentException)
            {
                // This may happen for some legacy data
            }
            return NICategory.NotSpecified;
        }

        public override short MapNoticeType(AENoticeType value)
        {
            return (short)value;
        }

        public override AENoticeType MapNoticeType(short value)
        {
            return (AENoticeType)value;
        }

        /// <summary>
        /// Converts the enum straight to a nullable short; the result is never null.
        /// </summary>
        public override short? MapPostponementType(AEPostponementType value)
        {
            return (short?)value;
        }

        /// <summary>
        /// Null reads as NotSet; other numbers are cast directly.
        /// </summary>
        public override AEPostponementType MapPostponementType(short? value)
        {
            return (AEPostponementType)(value ?? (int)AEPostponementType.NotSet);
        }
        public override short MapInformationType(AEInformationGiven value)
        {
            return (short)value;
        }

        public override AEInformationGiven MapInformationType(short value)
        {
            return (AEInformationGiven)value;
        }
        public override int MapActivityType(LockType value)
        {
            return (int)value;
        }

        public override LockType MapActivityType(int value)
        {
            return (LockType)value;
        }
        public override short MapAuditArea(AuditAreas value)
        {
            return (short)value;
        }

        public override AuditAreas MapAuditArea(short value)
        {
            return (AuditAreas)value;
        }

        /// <summary>
        /// Fixed codes: Indefinite 0, Date 1, Prescribed 2, and unlisted members 0. The pay-spike
        /// and twenty-two pairs below repeat the same table and null rule.
        /// </summary>
        public override int? MapPostponeNewStarters(PostponementOption value)
        {
            switch (value)
            {
                case PostponementOption.Indefinite:
                    return 0;
                case PostponementOption.Date:
                    return 1;
                case PostponementOption.Prescribed:
                    return 2;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Null reads as Indefinite; a stored code is cast directly.
        /// </summary>
        public override PostponementOption MapPostponeNewStarters(int? value)
        {
            return (PostponementOption)(value ?? (int)PostponementOption.Indefinite);
        }

        public override int? MapPostponePaySpike(PostponementOption value)
        {
            switch (value)
            {
                case PostponementOption.Indefinite:
                    return 0;
                case PostponementOption.Date:
                    return 1;
                case PostponementOption.Prescribed:
                    return 2;
                default:
                    return 0;
            }
        }

        public override PostponementOption MapPostponePaySpike(int? value)
        {
            return (PostponementOption)(value??(int)PostponementOption.Indefinite);
        }

        public override int? MapPostponeTwentyTwo(PostponementOption value)
        {
            switch (value)
            {
                case PostponementOption.Indefinite:
                    return 0;
                case PostponementOption.Date:
                    return 1;
                case PostponementOption.Prescribed:
                    return 2;
                default:
                    return 0;
            }
        }

        public override PostponementOption MapPostponeTwentyTwo(int? value)
        {
            return (PostponementOption)(value ?? (int)PostponementOption.Indefinite);
        }

        /// <summary>
        /// Fixed codes: None 0, Reference1 1, Reference2 2, and unlisted members 0.
        /// </summary>
        public override short? MapGroupEmployeesBy(GroupEmployeeOption value)
        {
            switch (value)
            {
                case GroupEmployeeOption.None:
                    return 0;
                case GroupEmployeeOption.Reference1:
                    return 1;
                case GroupEmployeeOption.Reference2:
                    return 2;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Null reads as None; other numbers are cast directly.
        /// </summary>
        public override GroupEmployeeOption MapGroupEmployeesBy(short? value)
        {
            return (GroupEmployeeOption)(value ?? (int)GroupEmployeeOption.None);
        }

        /// <summary>
        /// Indefinite and SpecificDate write their own numeric value, and any other member writes
        /// 0. The reader casts back and reads null as Indefinite.
        /// </summary>
        public override int? MapStagingDatePostponementType(StagingDatePostponementOption value)
        {
            switch (value)
            {
                case StagingDatePostponementOption.Indefinite: // set the same value for 0 and 1
                case StagingDatePostponementOption.SpecificDate:
                    return (int)value;
                default:
                    return 0; 
            }
        }

        public override StagingDatePostponementOption MapStagingDatePostponementType(int? value)
        {
            return (StagingDatePostponementOption)(value ?? (int)StagingDatePostponementOption.Indefinite);
        }

        /// <summary>
        /// Non-nullable counterpart of MapGroupEmployeesBy. It writes the member's own number with
        /// no switch, so it stores the same values only where GroupEmployeeOption numbers equal the
        /// codes 0, 1 and 2 used there.
        /// </summary>
        public override short MapGroupEmployeesByOverride(GroupEmployeeOption value)
        {
            return (short) value;
        }

        public override GroupEmployeeOption MapGroupEmployeesByOverride(short value)
        {
            return (GroupEmployeeOption)value;
        }

        /// <summary>
        /// Null passes through in both directions, so an unset format stays unset rather than
        /// taking a default member.
        /// </summary>
        public override int? MapFormat(CorrespondenceFormat? value)
        {
            if (value != null)
            {
                return (int)value;
            }

            return null;
        }

        /// <summary>
        /// Any non-null number is cast directly to CorrespondenceFormat; null returns null.
        /// </summary>
        public override CorrespondenceFormat? MapFormat(int? value)
        {
            if (value != null)
            {
                int? i = (int?)value;
                if (i != null)
                {
                    return (CorrespondenceFormat)(i.GetValueOrDefault());
                }

                return null;
            }

            return null;
        }
        public override short? MapOfficerOrPractitioner(JobFamily value)
        {
            return (short)value;
        }
        /// <summary>
        /// Null reads as NotSpecified; other numbers are cast directly. The capacity, tiered
        /// provider and GARRADEX pairs below follow the same rule.
        /// </summary>
        public override JobFamily MapOfficerOrPractitioner(short? value)
        {
            if (value != null)
            {
                return (JobFamily)value;
            }

            return JobFamily.NotSpecified;
        }
        public override short? MapCapacityCode(CapacityCode value)
        {
            return (short)value;
        }
        public override CapacityCode MapCapacityCode(short? value)
        {
            if (value != null)
            {
                return (CapacityCode)value;
            }

            return CapacityCode.NotSpecified;
        }
        public override short? MapTieredPensionProvider(TieredPensionProvider value)
        {
            return (short)value;
        }
        public override TieredPensionProvider MapTieredPensionProvider(short? value)
        {
            if (value != null)
            {
                return (TieredPensionProvider)value;
            }

            return TieredPensionProvider.NotSpecified;
        }

        public override short? MapGARRADEXEmploymentType(GARRADEXEmploymentType value)
        {
            return (short)value;
        }
        public override GARRADEXEmploymentType MapGARRADEXEmploymentType(short? value)
        {
            if (value != null)
            {
                return (GARRADEXEmploymentType)value;
            }

            return GARRADEXEmploymentType.NotSpecified;
        }
        public override short? MapGARRADEXEmployerType(GARRADEXEmployerType value)
        {
            return (short)value;
        }
        public override GARRADEXEmployerType MapGARRADEXEmployerType(short? value)
        {
            if (value != null)
            {
                return (GARRADEXEmployerType)value;
            }

            return GARRADEXEmployerType.NotSpecified;
        }
        public override short? MapCurrency(CurrencyCode value)
        {
            return (short)value;
        }
        /// <summary>
        /// Null reads as GBP rather than a NotSpecified member.
        /// </summary>
        public override CurrencyCode MapCurrency(short? value)
        {
            if (value != null)
            {
                return (CurrencyCode)value;
            }

            return CurrencyCode.GBP;
        }
        public override short? MapBankAccountType(BankAccountType value)
        {
            return (short)value;
        }
        /// <summary>
        /// Numeric form of BankAccountType, separate from the text pair MapAccountType. Null reads
        /// as NotSpecified.
        /// </summary>
        public override BankAccountType MapBankAccountType(short? value)
        {
            if (value != null)
            {
                return (BankAccountType)value;

            }
            return BankAccountType.NotSpecified;
        }
        public override short? MapStatus(BankAccountStatus value)
        {
            return (short)value;
        }
        public override BankAccountStatus MapStatus(short? value)
        {
            if (value != null)
            {
                return (BankAccountStatus)value;
            }
            return BankAccountStatus.NotSpecified;
        }
        public override string MapCountry(ISOCountryCodes value)
        {
            return EnumHelpers.Description(value);
        }
        /// <summary>
        /// The catch is empty: text the lookup rejects with ArgumentException reads as
        /// UnitedKingdom.
        /// </summary>
        public override ISOCountryCodes MapCountry(string value)
        {
            try
            {
                return EnumHelpers.GetValueFromDescription<ISOCountryCodes>(value);
            }
            catch (ArgumentException)
            {
             
            }

            return ISOCountryCodes.UnitedKingdom;
        }

        public override short? MapCreditorType(CreditorType value)
        {
            return (short)value;
        }
        public override CreditorType MapCreditorType(short? value)
        {
            if (value != null)
            {
                return (CreditorType)value;
            }
            return CreditorType.NotSpecified;
        }
        public override short? MapCreditorStatus(CreditorStatus value)
        {
            return (short)value;
        }
        public override CreditorStatus MapCreditorStatus(short? value)
        {
            if (value != null)
            {
                return (CreditorStatus)value;
            }
            return CreditorStatus.NotSpecified;
        }
        public override short? MapTransactionStatus(TransactionStatus value)
        {
            return (short)value;
        }
        public override TransactionStatus MapTransactionStatus(short? value)
        {
            if (value != null)
            {
                return (TransactionStatus)value;
            }
            return TransactionStatus.NotSpecified;
        }
        public override short? MapPaymentsAccountType(PaymentsAccountTypes value)
        {
            return (short)value;
        }
        /// <summary>
        /// Null reads as Paye rather than a NotSpecified member.
        /// </summary>
        public override PaymentsAccountTypes MapPaymentsAccountType(short? value)
        {
            if (value != null)
            {
                return (PaymentsAccountTypes)value;
            }
            return PaymentsAccountTypes.Paye;
        }
        public override short? MapAccountPriority(BankAccountPriority value)
        {
            return (short)value;
        }
        /// <summary>
        /// Null reads as Primary; other numbers are cast directly.
        /// </summary>
        public override BankAccountPriority MapAccountPriority(short? value)
        {
            if (value != null)
            {
                return (BankAccountPriority)value;
            }
            return BankAccountPriority.Primary;
        }
        public override short? MapSubType(PaymentSubType value)
        {
            return (short)value;
        }
        /// <summary>
        /// Null reads as OnlinePayment; other numbers are cast directly.
        /// </summary>
        public override PaymentSubType MapSubType(short? value)
        {
            if (value != null)
            {
                return (PaymentSubType)value;
            }
            return PaymentSubType.OnlinePayment;
        }
        public override short? MapTrivialReason(TrivialReason value)
        {
            return (short)value;
        }
        public override TrivialReason MapTrivialReason(short? value)
        {
            if (value != null)
            {
                return (TrivialReason)value;
            }
            return TrivialReason.NotSpecified;
        }
        public override short? MapRightToWorkDocumentType(RightToWorkDocumentType value)
        {
            return (short)value;
        }
        /// <summary>
        /// Null reads as NotSpecified. As with every numeric reader here, any other number is cast
        /// without checking that a member exists.
        /// </summary>
        public override RightToWorkDocumentType MapRightToWorkDocumentType(short? value)
        {
            if (value != null)
            {
                return (RightToWorkDocumentType)value;
            }
            return RightToWorkDocumentType.NotSpecified;
        }
    }
}
