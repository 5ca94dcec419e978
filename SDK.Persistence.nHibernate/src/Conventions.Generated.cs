/*
 * Each class pairs one table column with a domain type: SqlType gives NHibernate the column's SQL
 * type, and the Map methods convert between the column's primitive and the domain enum or value.
 * Every conversion body builds a new CustomTypeMappingImplementation and hands the value to one of
 * its overloaded Map methods, so the conversion rules sit in that class and these bodies only pick
 * an overload by argument type. Where that call returns a nullable, GetValueOrDefault turns a null
 * into 0. Several classes override only SqlType, or SqlType and one direction.
 */
using System;
using NHibernate.SqlTypes;
using SDK.DomainServices.Interfaces;

namespace SDK.Persistence.nHibernate
{
    // The generated halves of the column-named mappers in Conventions.cs: the column's SqlType and
    // the conversions that half does not write, each delegating to SDK.Persistence's mapping table.

    public partial class sgtbl_AbsenceHistory_SystemInt16AsAbsenceHalfDayType
    {
        /// <summary>
        /// Map&lt;short&gt; matches the short that MapToDatabase takes and MapToDomain returns, so
        /// the declared column type and the converted value agree.
        /// </summary>
        public override SqlType SqlType
        {
            get { return SqlTypeMapper.Map<short>(); }
        }

        /// <summary>
        /// MapToDatabase and MapToDomain both call MapHalfDayType; C# overload resolution picks the
        /// overload from the argument type, short here and AbsenceHalfDayType below, so changing a
        /// parameter type silently switches overloads.
        /// </summary>
        public override AbsenceHalfDayType MapToDatabase(short domainValue)
        {
            // Nothing is cached between calls; each conversion builds its own mapping instance.
            return new CustomTypeMappingImplementation().MapHalfDayType(domainValue);
        }

        public override short MapToDomain(AbsenceHalfDayType domainValue)
        {
            return new CustomTypeMappingImplementation().MapHalfDayType(domainValue);
        }
    }

    public partial class sgtbl_AbsenceHistory_SystemStringAsAbsenceReason
    {
        public override SqlType SqlType
        {
            get { return SqlTypeMapper.String(1); }
        }

        /// <summary>
        /// How text with no matching AbsenceReason is treated is decided inside MapAbsenceReason,
        /// not here.
        /// </summary>
        public override AbsenceReason MapToDatabase(string domainValue)
        {
            return new CustomTypeMappingImplementation().MapAbsenceReason(domainValue);
        }

        public override string MapToDomain(AbsenceReason domainValue)
        {
            return new CustomTypeMappingImplementation().MapAbsenceReason(domainValue);
        }
    }

    public partial class sgtbl_AttachmentType_SystemInt32AsAttachmentTypes
    {
        public override SqlType SqlType
        {
            get { return SqlTypeMapper.Map<int>(); }
        }

        /// <summary>
        /// Uses the same MapType int-to-AttachmentTypes conversion as the EmployeeAttachment
        /// column, so a change to MapType affects both tables.
        /// </summary>
        public override AttachmentTypes MapToDatabase(int domainValue)
        {
            return new CustomTypeMappingImplementation().MapType(domainValue);
        }

        public override int MapToDomain(AttachmentTypes domainValue)
        {
            return new CustomTypeMappingImplementation().MapType(domainValue);
        }
    }

    public partial class sgtbl_CoinAnalysis_SystemDoubleAsCoinValue
    {
        public override SqlType SqlType
        {
            get { return SqlTypeMapper.Map<double>(); }
        }

        /// <summary>
        /// The stored double reaches MapCoinValue unchanged; this class does no rounding or range
        /// check of its own.
        /// </summary>
        public override CoinValue MapToDatabase(double domainValue)
        {
            return new CustomTypeMappingImplementation().MapCoinValue(domainValue);
        }

        public override double MapToDomain(CoinValue domainValue)
        {
            return new CustomTypeMappingImplementation().MapCoinValue(domainValue);
        }
    }

    public partial class sgtbl_CompanyAddress_SystemStringAsPaymentOfficeLocation
    {
        public override SqlType SqlType
        {
            get { return SqlTypeMapper.String(30); }
        }

        public override PaymentOfficeLocation MapToDatabase(string domainValue)
        {
            // Both directions use MapHMRCPaymentOffice, picked by argument type: string to
            // PaymentOfficeLocation here, the reverse below.
            return new CustomTypeMappingImplementation().MapHMRCPaymentOffice(domainValue);
        }

        public override string MapToDomain(PaymentOfficeLocation domainValue)
        {
            return new CustomTypeMappingImplementation().MapHMRCPaymentOffice(domainValue);
        }
    }

    public partial class sgtbl_CompanyDetails_SystemBooleanAsDiaryStyle
    {
        /// <summary>
        /// The column is a bool, so at most two DiaryStyle values can be written and read back as
        /// distinct values.
        /// </summary>
        public override SqlType SqlType
        {
            get { return SqlTypeMapper.Map<bool>(); }
        }

        public override DiaryStyle MapToDatabase(bool domainValue)
        {
            return new CustomTypeMappingImplementation().MapDiaryHeadings(domainValue);
        }

        public override bool MapToDomain(DiaryStyle domainValue)
        {
            return new CustomTypeMappingImplementation().MapDiaryHeadings(domainValue);
        }
    }

    public partial class sgtbl_CompanyDetails_SystemInt16AsNationalHolidaySelections
    {
        public override SqlType SqlType
        {
            get { return SqlTypeMapper.Map<short>(); }
        }

        public override NationalHolidaySelections MapToDatabase(short domainValue)
        {
            return new CustomTypeMappingImplementation().MapNationalHolidays(domainValue);
        }

        public override short MapToDomain(NationalHolidaySelections domainValue)
        {
            // MapNationalHolidays returns a nullable in this direction; GetValueOrDefault makes a
            // null result 0 instead of passing null on.
            return new CustomTypeMappingImplementation().MapNationalHolidays(domainValue).GetValueOrDefault();
        }
    }

    public partial class sgtbl_DeductionType_SystemStringAsDeductionStatus
    {
        public override SqlType SqlType
        {
            get { return SqlTypeMapper.String(8); }
        }

        public override DeductionStatus MapToDatabase(string domainValue)
        {
            // Deduction status text converts through MapDednStatus; unmatched text is handled
            // there.
            return new CustomTypeMappingImplementation().MapDednStatus(domainValue);
        }

        public override string MapToDomain(DeductionStatus domainValue)
        {
            return new CustomTypeMappingImplementation().MapDednStatus(domainValue);
        }
    }

    public partial class sgtbl_DefaultVariances_SystemInt32AsVarianceType
    {
        public override SqlType SqlType
        {
            get { return SqlTypeMapper.Map<int>(); }
        }

        public override VarianceType MapToDatabase(int domainValue)
        {
            return new CustomTypeMappingImplementation().MapVarianceType(domainValue);
        }

        public override int MapToDomain(VarianceType domainValue)
        {
            // A null from MapVarianceType becomes 0 here, so a VarianceType with no mapping is
            // indistinguishable from one that maps to 0.
            return new CustomTypeMappingImplementation().MapVarianceType(domainValue).GetValueOrDefault();
        }
    }

    public partial class sgtbl_EmployeeAttachment_SystemInt32AsAttachmentTypes
    {
        public override SqlType SqlType
        {
            get { return SqlTypeMapper.Map<int>(); }
        }

        public override AttachmentTypes MapToDatabase(int domainValue)
        {
            // Shares MapType with the AttachmentType table's column; both classes convert int to
            // AttachmentTypes the same way.
            return new CustomTypeMappingImplementation().MapType(domainValue);
        }

        public override int MapToDomain(AttachmentTypes domainValue)
        {
            return new CustomTypeMappingImplementation().MapType(domainValue);
        }
    }

    public partial class sgtbl_EmployeeBankAccount_SystemStringAsAmountOrPercentage
    {
        public override SqlType SqlType
        {
            get { return SqlTypeMapper.String(20); }
        }

        public override AmountOrPercentage MapToDatabase(string domainValue)
        {
            // AmountOrPercentage is stored as text and converted through
            // MapPortionToSecondAccountIs in both directions.
            return new CustomTypeMappingImplementation().MapPortionToSecondAccountIs(domainValue);
        }

        public override string MapToDomain(AmountOrPercentage domainValue)
        {
            return new CustomTypeMappingImplementation().MapPortionToSecondAccountIs(domainValue);
        }
    }

    public partial class sgtbl_EmployeeCumulative_SystemStringAsNullableNICategory
    {
        public override SqlType SqlType
        {
            get { return SqlTypeMapper.String(50); }
        }

        /// <summary>
        /// The domain side is NICategory?, so null can be passed in or returned; what null maps to
        /// is decided by MapDirectorsCurrentNICategory.
        /// </summary>
        public override NICategory? MapToDatabase(string domainValue)
        {
            return new CustomTypeMappingImplementation().MapDirectorsCurrentNICategory(domainValue);
        }

        public override string MapToDomain(NICategory? domainValue)
        {
            return new CustomTypeMappingImplementation().MapDirectorsCurrentNICategory(domainValue);
        }
    }

    public partial class sgtbl_EmployeeHistory_SystemStringAsGender
    {
        public override SqlType SqlType
        {
            // Same String(7) column type as the EmployeePersonal gender column.
            get { return SqlTypeMapper.String(7); }
        }

        public override Gender MapToDatabase(string domainValue)
        {
            return new CustomTypeMappingImplementation().MapGender(domainValue);
        }

        public override string MapToDomain(Gender domainValue)
        {
            return new CustomTypeMappingImplementation().MapGender(domainValue);
        }
    }

    public partial class sgtbl_EmployeeHistory_SystemStringAsMaritalStatus
    {
        public override SqlType SqlType
        {
            // Same String(17) column type as the EmployeePersonal marital status column.
            get { return SqlTypeMapper.String(17); }
        }

        public override MaritalStatus MapToDatabase(string domainValue)
        {
            return new CustomTypeMappingImplementation().MapMaritalStatus(domainValue);
        }

        public override string MapToDomain(MaritalStatus domainValue)
        {
            return new CustomTypeMappingImplementation().MapMaritalStatus(domainValue);
        }
    }

    public partial class sgtbl_EmployeeHistory_SystemInt32AsDirectorStatus
    {
        public override SqlType SqlType
        {
            get { return SqlTypeMapper.Map<int>(); }
        }

        public override DirectorStatus MapToDatabase(int domainValue)
        {
            // The int is cast to short before MapDirectorStatus; in an unchecked context a value
            // outside the short range wraps, so 40000 arrives as -25536.
            return new CustomTypeMappingImplementation().MapDirectorStatus((short)domainValue);
        }

        public override int MapToDomain(DirectorStatus domainValue)
        {
            // A null from MapDirectorStatus becomes 0, returned as this column's int.
            return new CustomTypeMappingImplementation().MapDirectorStatus(domainValue).GetValueOrDefault();
        }
    }

    public partial class sgtbl_EmployeeHistory_SystemInt32AsPayStatus
    {
        public override SqlType SqlType
        {
            get { return SqlTypeMapper.Map<int>(); }
        }

        public override PayStatus MapToDatabase(int domainValue)
        {
            // Same short cast as the director status column above: 40000 would reach MapPayStatus
            // as -25536 in an unchecked context.
            return new CustomTypeMappingImplementation().MapPayStatus((short)domainValue);
        }

        public override int MapToDomain(PayStatus domainValue)
        {
            // GetValueOrDefault turns a null PayStatus mapping into 0.
            return new CustomTypeMappingImplementation().MapPayStatus(domainValue).GetValueOrDefault();
        }
    }

    public partial class sgtbl_EmployeeDetails_SystemStringAsNICategory
    {
        public override SqlType SqlType
        {
            // This class sets only the column type; the NI category text column is String(50),
            // like the EmployeeCumulative one.
            get { return SqlTypeMapper.String(50); }
        }
    }

    public partial class sgtbl_EmployeeDetails_SystemInt16AsStartingWorkForm
    {
        public override SqlType SqlType
        {
            get { return SqlTypeMapper.Map<short>(); }
        }

        /// <summary>
        /// Only the StartingWorkForm-to-short direction is written here; a null from
        /// MapStartingWorkForm is returned as 0.
        /// </summary>
        public override short MapToDomain(StartingWorkForm domainValue)
        {
            return new CustomTypeMappingImplementation().MapStartingWorkForm(domainValue).GetValueOrDefault();
        }
    }

    public partial class sgtbl_EmployeeDetails_SystemInt16AsP46Statements
    {
        public override SqlType SqlType
        {
            get { return SqlTypeMapper.Map<short>(); }
        }

        /// <summary>
        /// As with StartingWorkForm, only this direction is written here, and a null P46Statements
        /// mapping becomes 0.
        /// </summary>
        public override short MapToDomain(P46Statements domainValue)
        {
            return new CustomTypeMappingImplementation().MapP46Statements(domainValue).GetValueOrDefault();
        }
    }

    public partial class sgtbl_EmployeeDetails_SystemStringAsEmploymentStatusType
    {
        public override SqlType SqlType
        {
            get { return SqlTypeMapper.String(25); }
        }
    }

    public partial class sgtbl_EmployeePersonal_SystemStringAsGender
    {
        public override SqlType SqlType
        {
            // Matches the EmployeeHistory gender column's String(7).
            get { return SqlTypeMapper.String(7); }
        }
    }

    public partial class sgtbl_EmployeePersonal_SystemStringAsMaritalStatus
    {
        public override SqlType SqlType
        {
            get { return SqlTypeMapper.String(17); }
        }
    }

    public partial class sgtbl_EmployeePersonal_SystemInt16AsDirectorStatus
    {
        public override SqlType SqlType
        {
            // This table stores director status as a short, where EmployeeHistory uses int; both
            // go through MapDirectorStatus.
            get { return SqlTypeMapper.Map<short>(); }
        }

        public override short MapToDomain(DirectorStatus domainValue)
        {
            // A null from MapDirectorStatus is returned as 0.
            return new CustomTypeMappingImplementation().MapDirectorStatus(domainValue).GetValueOrDefault();
        }
    }

    public partial class sgtbl_EmployeePersonal_SystemInt16AsPayStatus
    {
        public override SqlType SqlType
        {
            // Short column, where EmployeeHistory's pay status is int; both convert through
            // MapPayStatus.
            get { return SqlTypeMapper.Map<short>(); }
        }

        public override short MapToDomain(PayStatus domainValue)
        {
            // A null from MapPayStatus is returned as 0.
            return new CustomTypeMappingImplementation().MapPayStatus(domainValue).GetValueOrDefault();
        }
    }

    public partial class sgtbl_EmployeePersonal_SystemStringAsbool
    {
        public override SqlType SqlType
        {
            // Only the column type is set here: a string SqlType built with 1.
            get { return SqlTypeMapper.String(1); }
        }
    }

    public partial class sgtbl_EmployeeLoan_SystemInt32AsLoanStatus
    {
        public override SqlType SqlType
        {
            get { return SqlTypeMapper.Map<int>(); }
        }

        public override int MapToDomain(LoanStatus domainValue)
        {
            // MapLoanStatus returns a nullable; a LoanStatus with no mapping comes back as 0.
            return new CustomTypeMappingImplementation().MapLoanStatus(domainValue).GetValueOrDefault();
        }
    }

    public partial class sgtbl_EmployeePensions_SystemStringAsPensionContributionType
    {
        public override SqlType SqlType
        {
            get { return SqlTypeMapper.String(20); }
        }

        public override PensionContributionType MapToDatabase(string domainValue)
        {
            // PensionContributionType text converts through MapLocalAVCType in both directions,
            // with the overload chosen by argument type.
            return new CustomTypeMappingImplementation().MapLocalAVCType(domainValue);
        }

        public override string MapToDomain(PensionContributionType domainValue)
        {
            return new CustomTypeMappingImplementation().MapLocalAVCType(domainValue);
        }
    }

    public partial class sgtbl_EmployeePicture_SystemByteAsstring
    {
        public override SqlType SqlType
        {
            // The column is binary (byte[]); MapToDatabase turns those bytes into a string through
            // MapNotes, and MapToDomain turns a string back into bytes.
            get { return SqlTypeMapper.Map<byte[]>(); }
        }

        public override string MapToDatabase(byte[] domainValue)
        {
            return new CustomTypeMappingImplementation().MapNotes(domainValue);
        }

        public override byte[] MapToDomain(string domainValue)
        {
            return new CustomTypeMappingImplementation().MapNotes(domainValue);
        }
    }

    public partial class sgtbl_EmployeeStatutory_SystemInt16AsStatutoryPaymentType
    {
        public override SqlType SqlType
        {
            get { return SqlTypeMapper.Map<short>(); }
        }

        /// <summary>
        /// Statutory payment type is a short column converted by MapPaymentType overloads; unlike
        /// the GetValueOrDefault columns, MapToDomain returns the mapping's result directly.
        /// </summary>
        public override StatutoryPaymentType MapToDatabase(short domainValue)
        {
            return new CustomTypeMappingImplementation().MapPaymentType(domainValue);
        }

        public override short MapToDomain(StatutoryPaymentType domainValue)
        {
            return new CustomTypeMappingImplementation().MapPaymentType(domainValue);
        }
    }
}
