/*
 * Converts between domain values (mostly enums, plus one flag and one text field) and the raw
 * column values NHibernate reads and writes, with one SimpleMapper subclass per kind of column.
 * Every class has the same shape: MapToDomain receives the stored value, MapToDatabase receives
 * the domain value, and both create a fresh CustomTypeMappingImplementation, view it as
 * EnumMapping and call a Map method of the same name. Because both directions share a method name,
 * the static type of the argument alone picks which overload, and so which direction, runs. The
 * SqlType property tells NHibernate the column's type and, for text columns, its declared length.
 * None of these classes declares a field, and each call builds its own converter, so no call here
 * depends on an earlier one.
 */
using System;
using NHibernate.Type;

using NHibernate.SqlTypes;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.Persistence;

namespace SDK.Persistence.nHibernate
{
    /// <summary>
    /// Stores CoinValue in a double column. MapCoinValue is called with a Double when reading and
    /// with a CoinValue when writing, and overload resolution routes each call to the matching
    /// conversion.
    /// </summary>
    [Serializable]
    public class nMapperCoinValue : SimpleMapper<CoinValue, Double>
    {
        /// <summary>
        /// A new CustomTypeMappingImplementation is built on every call instead of being kept in a
        /// field. The cast reaches its members through the EnumMapping type, and all conversion
        /// rules live in those members, so changing how a value is stored means changing the
        /// overload, not this class.
        /// </summary>
        public override CoinValue MapToDomain(Double value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapCoinValue(value);
        }
        /// <summary>
        /// The mirror of MapToDomain. A stored value that survives a round trip through MapToDomain
        /// and then back through this method depends only on the two MapCoinValue overloads
        /// agreeing with each other.
        /// </summary>
        public override Double MapToDatabase(CoinValue value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapCoinValue(value);
        }
        /// <summary>
        /// Map&lt;double&gt;() takes the column type from the CLR type, so no length or precision
        /// is stated here, unlike the text mappers below.
        /// </summary>
        public override NHibernate.SqlTypes.SqlType SqlType { get { return SqlTypeMapper.Map<double>(); }}
    }

    /// <summary>
    /// Stores PaymentOfficeLocation as text. MapHMRCPaymentOffice is overloaded on String for
    /// reading and on PaymentOfficeLocation for writing.
    /// </summary>
    [Serializable]
    public class nMapperHMRCPaymentOffice : SimpleMapper<PaymentOfficeLocation, String>
    {
        public override PaymentOfficeLocation MapToDomain(String value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapHMRCPaymentOffice(value);
        }
        public override String MapToDatabase(PaymentOfficeLocation value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapHMRCPaymentOffice(value);
        }
        /// <summary>
        /// Declares a text column of length 30. The bank account type and contracted-hours mappers
        /// declare the same length.
        /// </summary>
        public override NHibernate.SqlTypes.SqlType SqlType { get { return SqlTypeMapper.String(30); } }
    }

    /// <summary>
    /// Stores DiaryStyle in a non-nullable boolean column, so only true and false can be stored.
    /// Which DiaryStyle values land on each of the two is decided by MapDiaryHeadings.
    /// </summary>
    [Serializable]
    public class nMapperDiaryHeadings : SimpleMapper<DiaryStyle, Boolean>
    {
        public override DiaryStyle MapToDomain(Boolean value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapDiaryHeadings(value);
        }
        public override Boolean MapToDatabase(DiaryStyle value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapDiaryHeadings(value);
        }
        public override NHibernate.SqlTypes.SqlType SqlType { get { return SqlTypeMapper.Map<bool>(); } }
    }

    /// <summary>
    /// Stores NationalHolidaySelections in a nullable 16-bit integer column. A null read from the
    /// column reaches MapNationalHolidays unchanged, so that overload decides what an empty column
    /// means in the domain.
    /// </summary>
    [Serializable]
    public class nMapperNationalHolidays : SimpleMapper<NationalHolidaySelections, Int16?>
    {
        public override NationalHolidaySelections MapToDomain(Int16? value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapNationalHolidays(value);
        }
        public override Int16? MapToDatabase(NationalHolidaySelections value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapNationalHolidays(value);
        }
        /// <summary>
        /// The nullable generic argument describes a column that may hold null, matching the Int16?
        /// used in both method signatures.
        /// </summary>
        public override NHibernate.SqlTypes.SqlType SqlType { get { return SqlTypeMapper.Map<Int16?>(); } }
    }

    /// <summary>
    /// Stores BankAccountType as text of declared length 30, through the MapAccountType overloads.
    /// </summary>
    [Serializable]
    public class nMapperAccountType : SimpleMapper<BankAccountType, String>
    {
        public override BankAccountType MapToDomain(String value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapAccountType(value);
        }
        public override String MapToDatabase(BankAccountType value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapAccountType(value);
        }
        public override NHibernate.SqlTypes.SqlType SqlType { get { return SqlTypeMapper.String(30); } }
    }

    /// <summary>
    /// Stores DeductionStatus as text, with a declared length of 8 characters.
    /// </summary>
    [Serializable]
    public class nMapperDednStatus : SimpleMapper<DeductionStatus, String>
    {
        public override DeductionStatus MapToDomain(String value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapDednStatus(value);
        }
        public override String MapToDatabase(DeductionStatus value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapDednStatus(value);
        }
        public override NHibernate.SqlTypes.SqlType SqlType { get { return SqlTypeMapper.String(8); } }
    }

    /// <summary>
    /// Stores VarianceType in a nullable 32-bit integer column. The loan status and form reference
    /// mappers follow the same pattern.
    /// </summary>
    [Serializable]
    public class nMapperVarianceType : SimpleMapper<VarianceType, Int32?>
    {
        public override VarianceType MapToDomain(Int32? value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapVarianceType(value);
        }
        public override Int32? MapToDatabase(VarianceType value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapVarianceType(value);
        }
        public override NHibernate.SqlTypes.SqlType SqlType { get { return SqlTypeMapper.Map<Int32?>(); } }
    }

    /// <summary>
    /// Stores AmountOrPercentage as text of length 20, converted by the MapPortionToSecondAccountIs
    /// overloads.
    /// </summary>
    [Serializable]
    public class nMapperPortionToSecondAccountIs : SimpleMapper<AmountOrPercentage, String>
    {
        public override AmountOrPercentage MapToDomain(String value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapPortionToSecondAccountIs(value);
        }
        public override String MapToDatabase(AmountOrPercentage value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapPortionToSecondAccountIs(value);
        }
        public override NHibernate.SqlTypes.SqlType SqlType { get { return SqlTypeMapper.String(20); } }
    }

    /// <summary>
    /// This mapper, its two siblings and the current-category mapper all share the nullable
    /// NICategory domain type, but each calls its own overload, so each column's encoding is set
    /// separately. A null category is handed to MapDirectorNICPrevious1 as it is.
    /// </summary>
    [Serializable]
    public class nMapperDirectorNICPrevious1 : SimpleMapper<NICategory?, String>
    {
        public override NICategory? MapToDomain(String value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapDirectorNICPrevious1(value);
        }
        public override String MapToDatabase(NICategory? value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapDirectorNICPrevious1(value);
        }
        public override NHibernate.SqlTypes.SqlType SqlType { get { return SqlTypeMapper.String(50); } }
    }

    /// <summary>
    /// Same types and length as the previous mapper, but routed through MapDirectorNICPrevious2.
    /// </summary>
    [Serializable]
    public class nMapperDirectorNICPrevious2 : SimpleMapper<NICategory?, String>
    {
        public override NICategory? MapToDomain(String value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapDirectorNICPrevious2(value);
        }
        public override String MapToDatabase(NICategory? value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapDirectorNICPrevious2(value);
        }
        public override NHibernate.SqlTypes.SqlType SqlType { get { return SqlTypeMapper.String(50); } }
    }

    /// <summary>
    /// Same domain type as the two mappers above, routed through MapDirectorNICPrevious3.
    /// </summary>
    [Serializable]
    public class nMapperDirectorNICPrevious3 : SimpleMapper<NICategory?, String>
    {
        public override NICategory? MapToDomain(String value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapDirectorNICPrevious3(value);
        }
        public override String MapToDatabase(NICategory? value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapDirectorNICPrevious3(value);
        }
        /// <summary>
        /// Declares a text column of length 1, where the other director category mappers declare
        /// 50.
        /// </summary>
        public override NHibernate.SqlTypes.SqlType SqlType { get { return SqlTypeMapper.String(1); } }
    }

    /// <summary>
    /// Stores the nullable NICategory for this column through MapDirectorsCurrentNICategory, as
    /// text of length 50.
    /// </summary>
    [Serializable]
    public class nMapperDirectorsCurrentNICategory : SimpleMapper<NICategory?, String>
    {
        public override NICategory? MapToDomain(String value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapDirectorsCurrentNICategory(value);
        }
        public override String MapToDatabase(NICategory? value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapDirectorsCurrentNICategory(value);
        }
        public override NHibernate.SqlTypes.SqlType SqlType { get { return SqlTypeMapper.String(50); } }
    }

    /// <summary>
    /// Stores EmployeePaymentMethod as text of declared length 15.
    /// </summary>
    [Serializable]
    public class nMapperPaymentMethod : SimpleMapper<EmployeePaymentMethod, String>
    {
        public override EmployeePaymentMethod MapToDomain(String value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapPaymentMethod(value);
        }
        public override String MapToDatabase(EmployeePaymentMethod value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapPaymentMethod(value);
        }
        public override NHibernate.SqlTypes.SqlType SqlType { get { return SqlTypeMapper.String(15); } }
    }

    /// <summary>
    /// Stores EmployeePaymentPeriod as text of length 11, the same length the SalaryEvery mapper
    /// declares.
    /// </summary>
    [Serializable]
    public class nMapperPaymentPeriod : SimpleMapper<EmployeePaymentPeriod, String>
    {
        public override EmployeePaymentPeriod MapToDomain(String value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapPaymentPeriod(value);
        }
        public override String MapToDatabase(EmployeePaymentPeriod value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapPaymentPeriod(value);
        }
        public override NHibernate.SqlTypes.SqlType SqlType { get { return SqlTypeMapper.String(11); } }
    }

    /// <summary>
    /// Stores a non-nullable NICategory as text of length 50. nMapperNICat further down maps the
    /// same pair of types through a separate MapNICat overload, so the two mappers produce the same
    /// values only where those overloads agree.
    /// </summary>
    [Serializable]
    public class nMapperNICategory : SimpleMapper<NICategory, String>
    {
        public override NICategory MapToDomain(String value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapNICategory(value);
        }
        public override String MapToDatabase(NICategory value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapNICategory(value);
        }
        public override NHibernate.SqlTypes.SqlType SqlType { get { return SqlTypeMapper.String(50); } }
    }

    /// <summary>
    /// Stores SalaryEvery as text of declared length 11, through the MapSalaryEvery overloads.
    /// </summary>
    [Serializable]
    public class nMapperSalaryEvery : SimpleMapper<SalaryEvery, String>
    {
        public override SalaryEvery MapToDomain(String value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapSalaryEvery(value);
        }
        public override String MapToDatabase(SalaryEvery value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapSalaryEvery(value);
        }
        public override NHibernate.SqlTypes.SqlType SqlType { get { return SqlTypeMapper.String(11); } }
    }

    /// <summary>
    /// Stores StartingWorkForm in a nullable 16-bit integer column. A null column value goes
    /// straight to MapStartingWorkForm.
    /// </summary>
    [Serializable]
    public class nMapperStartingWorkForm : SimpleMapper<StartingWorkForm, Int16?>
    {
        public override StartingWorkForm MapToDomain(Int16? value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapStartingWorkForm(value);
        }
        public override Int16? MapToDatabase(StartingWorkForm value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapStartingWorkForm(value);
        }
        public override NHibernate.SqlTypes.SqlType SqlType { get { return SqlTypeMapper.Map<Int16?>(); } }
    }

    /// <summary>
    /// Stores P46Statements in a nullable 16-bit integer column, using the MapP46Statements
    /// overloads in both directions.
    /// </summary>
    [Serializable]
    public class nMapperP46Statements : SimpleMapper<P46Statements, Int16?>
    {
        public override P46Statements MapToDomain(Int16? value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapP46Statements(value);
        }
        public override Int16? MapToDatabase(P46Statements value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapP46Statements(value);
        }
        public override NHibernate.SqlTypes.SqlType SqlType { get { return SqlTypeMapper.Map<Int16?>(); } }
    }

    /// <summary>
    /// Stores EmployeeContractedHoursEvery as text of length 30, converted by
    /// MapContractedHoursEvery.
    /// </summary>
    [Serializable]
    public class nMapperContractedHoursEvery : SimpleMapper<EmployeeContractedHoursEvery, String>
    {
        public override EmployeeContractedHoursEvery MapToDomain(String value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapContractedHoursEvery(value);
        }
        public override String MapToDatabase(EmployeeContractedHoursEvery value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapContractedHoursEvery(value);
        }
        public override NHibernate.SqlTypes.SqlType SqlType { get { return SqlTypeMapper.String(30); } }
    }

    /// <summary>
    /// Stores EmploymentStatusType as text of declared length 25, through the MapEmploymentType
    /// overloads.
    /// </summary>
    [Serializable]
    public class nMapperEmploymentType : SimpleMapper<EmploymentStatusType, String>
    {
        public override EmploymentStatusType MapToDomain(String value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapEmploymentType(value);
        }
        public override String MapToDatabase(EmploymentStatusType value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapEmploymentType(value);
        }
        public override NHibernate.SqlTypes.SqlType SqlType { get { return SqlTypeMapper.String(25); } }
    }

    /// <summary>
    /// Stores ExclusionReason in a nullable 16-bit integer column, converted by
    /// MapEnrolmentExclusionReason.
    /// </summary>
    [Serializable]
    public class nMapperEnrolmentExclusionReason : SimpleMapper<ExclusionReason, Int16?>
    {
        public override ExclusionReason MapToDomain(Int16? value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapEnrolmentExclusionReason(value);
        }
        public override Int16? MapToDatabase(ExclusionReason value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapEnrolmentExclusionReason(value);
        }
        public override NHibernate.SqlTypes.SqlType SqlType { get { return SqlTypeMapper.Map<Int16?>(); } }
    }

    /// <summary>
    /// Stores Gender as text with a declared length of 7.
    /// </summary>
    [Serializable]
    public class nMapperGender : SimpleMapper<Gender, String>
    {
        public override Gender MapToDomain(String value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapGender(value);
        }
        public override String MapToDatabase(Gender value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapGender(value);
        }
        public override NHibernate.SqlTypes.SqlType SqlType { get { return SqlTypeMapper.String(7); } }
    }

    /// <summary>
    /// Stores MaritalStatus as text with a declared length of 17.
    /// </summary>
    [Serializable]
    public class nMapperMaritalStatus : SimpleMapper<MaritalStatus, String>
    {
        public override MaritalStatus MapToDomain(String value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapMaritalStatus(value);
        }
        public override String MapToDatabase(MaritalStatus value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapMaritalStatus(value);
        }
        public override NHibernate.SqlTypes.SqlType SqlType { get { return SqlTypeMapper.String(17); } }
    }

    /// <summary>
    /// Stores DirectorStatus in a nullable 16-bit integer column, converted by the
    /// MapDirectorStatus overloads.
    /// </summary>
    [Serializable]
    public class nMapperDirectorStatus : SimpleMapper<DirectorStatus, Int16?>
    {
        public override DirectorStatus MapToDomain(Int16? value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapDirectorStatus(value);
        }
        public override Int16? MapToDatabase(DirectorStatus value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapDirectorStatus(value);
        }
        public override NHibernate.SqlTypes.SqlType SqlType { get { return SqlTypeMapper.Map<Int16?>(); } }
    }

    /// <summary>
    /// Stores PayStatus in a nullable 16-bit integer column, converted by the MapPayStatus
    /// overloads.
    /// </summary>
    [Serializable]
    public class nMapperPayStatus : SimpleMapper<PayStatus, Int16?>
    {
        public override PayStatus MapToDomain(Int16? value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapPayStatus(value);
        }
        public override Int16? MapToDatabase(PayStatus value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapPayStatus(value);
        }
        public override NHibernate.SqlTypes.SqlType SqlType { get { return SqlTypeMapper.Map<Int16?>(); } }
    }

    /// <summary>
    /// Maps a plain Boolean rather than an enum to a one-character text column. MapDeceased chooses
    /// the character written for true and for false, and decides how a stored character is read
    /// back.
    /// </summary>
    [Serializable]
    public class nMapperDeceased : SimpleMapper<Boolean, String>
    {
        /// <summary>
        /// The argument is a string, so the String overload of MapDeceased runs here, and the
        /// Boolean overload runs in MapToDatabase.
        /// </summary>
        public override Boolean MapToDomain(String value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapDeceased(value);
        }
        public override String MapToDatabase(Boolean value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapDeceased(value);
        }
        public override NHibernate.SqlTypes.SqlType SqlType { get { return SqlTypeMapper.String(1); } }
    }

    /// <summary>
    /// Stores RightToWorkDocumentType in a nullable 16-bit integer column, converted by
    /// MapRightToWorkDocumentType.
    /// </summary>
    [Serializable]
    public class nMapperRightToWorkDocumentType : SimpleMapper<RightToWorkDocumentType, Int16?>
    {
        public override RightToWorkDocumentType MapToDomain(Int16? value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapRightToWorkDocumentType(value);
        }
        public override Int16? MapToDatabase(RightToWorkDocumentType value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapRightToWorkDocumentType(value);
        }
        public override NHibernate.SqlTypes.SqlType SqlType { get { return SqlTypeMapper.Map<Int16?>(); } }
    }

    /// <summary>
    /// Stores LoanStatus in a nullable 32-bit integer column, the same pattern as the variance type
    /// mapper.
    /// </summary>
    [Serializable]
    public class nMapperLoanStatus : SimpleMapper<LoanStatus, Int32?>
    {
        public override LoanStatus MapToDomain(Int32? value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapLoanStatus(value);
        }
        public override Int32? MapToDatabase(LoanStatus value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapLoanStatus(value);
        }
        public override NHibernate.SqlTypes.SqlType SqlType { get { return SqlTypeMapper.Map<Int32?>(); } }
    }

    /// <summary>
    /// Maps the same non-nullable NICategory-to-text pair as nMapperNICategory, but through
    /// MapNICat, with the same declared length of 50.
    /// </summary>
    [Serializable]
    public class nMapperNICat : SimpleMapper<NICategory, String>
    {
        public override NICategory MapToDomain(String value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapNICat(value);
        }
        public override String MapToDatabase(NICategory value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapNICat(value);
        }
        public override NHibernate.SqlTypes.SqlType SqlType { get { return SqlTypeMapper.String(50); } }
    }

    /// <summary>
    /// Stores JobHolderStatus in a nullable 16-bit integer column, converted by MapJobHolderStatus.
    /// </summary>
    [Serializable]
    public class nMapperJobHolderStatus : SimpleMapper<JobHolderStatus, Int16?>
    {
        public override JobHolderStatus MapToDomain(Int16? value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapJobHolderStatus(value);
        }
        public override Int16? MapToDatabase(JobHolderStatus value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapJobHolderStatus(value);
        }
        public override NHibernate.SqlTypes.SqlType SqlType { get { return SqlTypeMapper.Map<Int16?>(); } }
    }

    /// <summary>
    /// Stores AutoEnrolmentStatus in a nullable 16-bit integer column, converted by
    /// MapAutoEnrolmentStatus.
    /// </summary>
    [Serializable]
    public class nMapperAutoEnrolmentStatus : SimpleMapper<AutoEnrolmentStatus, Int16?>
    {
        public override AutoEnrolmentStatus MapToDomain(Int16? value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapAutoEnrolmentStatus(value);
        }
        public override Int16? MapToDatabase(AutoEnrolmentStatus value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapAutoEnrolmentStatus(value);
        }
        public override NHibernate.SqlTypes.SqlType SqlType { get { return SqlTypeMapper.Map<Int16?>(); } }
    }

    /// <summary>
    /// This mapper and the next two all map PensionContributionType to text of length 20. Each
    /// calls a different overload, so the three columns can store the same domain value in
    /// different forms.
    /// </summary>
    [Serializable]
    public class nMapperLocalAVCType : SimpleMapper<PensionContributionType, String>
    {
        public override PensionContributionType MapToDomain(String value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapLocalAVCType(value);
        }
        public override String MapToDatabase(PensionContributionType value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapLocalAVCType(value);
        }
        public override NHibernate.SqlTypes.SqlType SqlType { get { return SqlTypeMapper.String(20); } }
    }

    /// <summary>
    /// Same domain type and column size as the AVC type mapper, routed through
    /// MapLocalEmployerPercentageFixFlag.
    /// </summary>
    [Serializable]
    public class nMapperLocalEmployerPercentageFixFlag : SimpleMapper<PensionContributionType, String>
    {
        public override PensionContributionType MapToDomain(String value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapLocalEmployerPercentageFixFlag(value);
        }
        public override String MapToDatabase(PensionContributionType value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapLocalEmployerPercentageFixFlag(value);
        }
        public override NHibernate.SqlTypes.SqlType SqlType { get { return SqlTypeMapper.String(20); } }
    }

    /// <summary>
    /// Same shape again, routed through MapLocalEmployeePercentageFixFlag.
    /// </summary>
    [Serializable]
    public class nMapperLocalEmployeePercentageFixFlag : SimpleMapper<PensionContributionType, String>
    {
        public override PensionContributionType MapToDomain(String value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapLocalEmployeePercentageFixFlag(value);
        }
        public override String MapToDatabase(PensionContributionType value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapLocalEmployeePercentageFixFlag(value);
        }
        public override NHibernate.SqlTypes.SqlType SqlType { get { return SqlTypeMapper.String(20); } }
    }

    /// <summary>
    /// Stores PensionOverrideType in a nullable 16-bit integer column, converted by MapOverride.
    /// </summary>
    [Serializable]
    public class nMapperOverride : SimpleMapper<PensionOverrideType, Int16?>
    {
        public override PensionOverrideType MapToDomain(Int16? value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapOverride(value);
        }
        public override Int16? MapToDatabase(PensionOverrideType value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapOverride(value);
        }
        public override NHibernate.SqlTypes.SqlType SqlType { get { return SqlTypeMapper.Map<Int16?>(); } }
    }

    /// <summary>
    /// Maps a domain string to a binary column rather than an enum. Any conversion between text and
    /// bytes, including the choice of character encoding, is done inside the MapNotes overloads.
    /// </summary>
    [Serializable]
    public class nMapperNotes : SimpleMapper<string, byte[]>
    {
        /// <summary>
        /// The byte array argument selects the byte[] overload of MapNotes, and the string argument
        /// in MapToDatabase selects the other one.
        /// </summary>
        public override string MapToDomain(byte[] value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapNotes(value);
        }
        public override byte[] MapToDatabase(string value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapNotes(value);
        }
        /// <summary>
        /// Map&lt;byte[]&gt;() declares a binary column type, with no length stated here.
        /// </summary>
        public override NHibernate.SqlTypes.SqlType SqlType { get { return SqlTypeMapper.Map<byte[]>(); } }
    }

    /// <summary>
    /// Stores StatutoryPaymentType as a non-nullable 16-bit integer. Unlike the Int16? mappers
    /// above, neither method's signature can carry a null.
    /// </summary>
    [Serializable]
    public class nMapperPaymentType : SimpleMapper<StatutoryPaymentType, Int16>
    {
        public override StatutoryPaymentType MapToDomain(Int16 value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapPaymentType(value);
        }
        public override Int16 MapToDatabase(StatutoryPaymentType value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapPaymentType(value);
        }
        /// <summary>
        /// The non-nullable generic argument matches the Int16 used in both method signatures.
        /// </summary>
        public override NHibernate.SqlTypes.SqlType SqlType { get { return SqlTypeMapper.Map<Int16>(); } }
    }

    /// <summary>
    /// Stores FormType in a nullable 32-bit integer column, converted by the MapFormReference
    /// overloads.
    /// </summary>
    [Serializable]
    public class nMapperFormReference : SimpleMapper<FormType, Int32?>
    {
        public override FormType MapToDomain(Int32? value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapFormReference(value);
        }
        public override Int32? MapToDatabase(FormType value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapFormReference(value);
        }
        public override NHibernate.SqlTypes.SqlType SqlType { get { return SqlTypeMapper.Map<Int32?>(); } }
    }
}
