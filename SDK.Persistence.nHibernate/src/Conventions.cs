/*
 * Converters between domain values and database column values for NHibernate, each deriving from
 * SimpleMapper with the domain type first and the stored type second. SqlType names the column
 * type, MapToDatabase converts on write and MapToDomain converts on read. The date mappers either
 * cut values down to midnight or pass them through unchanged, and the deceased flag is stored as a
 * one-character marker. The string-based and nullable-number enum bases turn stored values they
 * cannot read into a default chosen by each enum. The table-specific classes near the end hand
 * each conversion to a new CustomTypeMappingImplementation and pick the overload by the argument's
 * type.
 */
using NHibernate.SqlTypes;
using SDK.CrossCutting;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;


namespace SDK.Persistence.nHibernate
{
    /// <summary>
    /// Type Converter
    /// </summary>
    [Serializable]
    public class IntAsIdentifier<T> : SimpleMapper<T, int> where T : IIdentifier, new()
    {
        public override SqlType SqlType
        {
            get { return NHibernate.SqlTypes.SqlTypeFactory.Int16; }
        }

        public override int MapToDatabase(T domainValue)
        {
            return 1;
        }

        public override T MapToDomain(int domainValue)
        {
            return new T();
        }
    }

    /// <summary>
    /// Type Converter
    /// </summary>
    [Serializable]
    public class FormattedDateTime : SimpleMapper<DateTime, DateTime>
    {
        public override SqlType SqlType
        {
            get { return NHibernate.SqlTypes.SqlTypeFactory.DateTime; }
        }

        public override DateTime MapToDatabase(DateTime domainValue)
        {
            // Rebuilding the value from year, month and day drops the time of day, so a value at
            // 14:30 is stored as midnight of the same day. The constructor also gives
            // DateTimeKind.Unspecified, whatever kind the input had.
            return new DateTime(domainValue.Year, domainValue.Month, domainValue.Day);
        }

        public override DateTime MapToDomain(DateTime domainValue)
        {
            // Values come back exactly as read, so a date written by MapToDatabase stays at
            // midnight in the domain.
            return domainValue;
        }
    }

    /// <summary>
    /// same as above but keeps the timestamp
    /// </summary>
    [Serializable]
    public class FormattedDateWithTime : SimpleMapper<DateTime, DateTime>
    {
        /// <summary>
        /// Uses the same DateTime column type as FormattedDateTime; only the conversions differ.
        /// </summary>
        public override SqlType SqlType
        {
            get { return NHibernate.SqlTypes.SqlTypeFactory.DateTime; }
        }

        public override DateTime MapToDatabase(DateTime domainValue)
        {
            // Written unchanged, so the time of day travels to the column along with the date.
            return domainValue;
        }

        public override DateTime MapToDomain(DateTime dbValue)
        {
            return dbValue;
        }

    }

    /// <summary>
    /// Type Converter
    /// </summary>
    [Serializable]
    public class NullableFormattedDateTime : SimpleMapper<DateTime?, DateTime?>
    {
        public override SqlType SqlType
        {
            get { return NHibernate.SqlTypes.SqlTypeFactory.DateTime; }
        }

        public override DateTime? MapToDatabase(DateTime? domainValue)
        {
            // A null domain date stays null, giving a NULL column. Reading .Value on an empty
            // nullable would throw InvalidOperationException.
            if (domainValue == null)
                return null;

            return new DateTime(domainValue.Value.Year, domainValue.Value.Month, domainValue.Value.Day);
        }

        public override DateTime? MapToDomain(DateTime? domainValue)
        {
            if (domainValue == null)
                return null;

            // Unlike FormattedDateTime, this read also drops the time. A stored 09:15 value
            // reaches the domain as midnight of that day, so any time written by other code is
            // lost on load.
            return new DateTime(domainValue.Value.Year, domainValue.Value.Month, domainValue.Value.Day);
        }
    }

    /// <summary>
    /// same as above but keeps the timestamp
    /// </summary>
    [Serializable]
    public class NullableFormattedDateWithTime : SimpleMapper<DateTime?, DateTime?>
    {
        public override SqlType SqlType
        {
            get { return NHibernate.SqlTypes.SqlTypeFactory.DateTime; }
        }

        public override DateTime? MapToDatabase(DateTime? domainValue)
        {
            // Null and non-null values pass straight through in both directions, with no
            // truncation.
            return domainValue;
        }

        public override DateTime? MapToDomain(DateTime? dbValue)
        {
            return dbValue;
        }

    }


    /// <summary>
    /// Type Converter
    /// </summary>
    [Serializable]
    public class DeceasedAsBool : SimpleMapper<bool, string>
    {
        public override SqlType SqlType
        {
            get { return new NHibernate.SqlTypes.StringSqlType(); }
        }

        public override string MapToDatabase(bool domainValue)
        {
            // false is written as a single space and true as "D".
            return domainValue == false ? " " : "D";
        }

        public override bool MapToDomain(string domainValue)
        {
            // String equality here is ordinal and case-sensitive, so only exactly "D" reads as
            // true. The values "d", a space, an empty string and null all read as false, which
            // also covers the space written for false.
            return domainValue == "D";
        }
    }

    /// <summary>
    /// Provde the <see cref="SimpleMapper{T,T1}"/> base for mapping an enum
    /// </summary>
    [Serializable]
    public abstract class BaseStringEnum<T> : SimpleMapper<T, string>
    {
        /// <summary>
        /// Returned by MapToDomain when EnumHelpers rejects the stored text; each concrete mapper
        /// supplies its own value.
        /// </summary>
        protected abstract T DefaultValue { get; }

        public override SqlType SqlType
        {
            get { return new NHibernate.SqlTypes.StringSqlType(); }
        }

        public override string MapToDatabase(T domainValue)
        {
            // The stored text is the description EnumHelpers gives for the value. The as-cast
            // yields null when T is not an enum type.
            return EnumHelpers.Description(domainValue as Enum);
        }

        public override T MapToDomain(string domainValue)
        {
            try
            {
                // Only ArgumentException is caught, so text that EnumHelpers rejects that way
                // falls through to DefaultValue. Any other exception type still reaches the
                // caller.
                return EnumHelpers.GetValueFromDescription<T>(domainValue);
            }
            catch (ArgumentException)
            {

            }
            return DefaultValue;
        }
    }

    /// <summary>
    /// Gender is stored as description text. Text that EnumHelpers rejects with ArgumentException
    /// reads as Gender.NotSpecified.
    /// </summary>
    [Serializable]
    public class GenderEnum : BaseStringEnum<Gender>
    {
        protected override Gender DefaultValue
        {
            get { return Gender.NotSpecified; }
        }
    }

    /// <summary>
    /// Marital status is stored as description text. Rejected text reads as
    /// MaritalStatus.NotSpecified.
    /// </summary>
    [Serializable]
    public class MaritalStatusEnum : BaseStringEnum<MaritalStatus>
    {
        protected override MaritalStatus DefaultValue
        {
            get { return MaritalStatus.NotSpecified; }
        }
    }

    /// <summary>
    /// Base for enums stored as a nullable small integer. Subclasses supply DefaultValue and the
    /// write-side MapToDatabase, while the read side is shared here.
    /// </summary>
    [Serializable]
    public abstract class BaseNullableIntEnum<T> : SimpleMapper<T, int?>
    {
        /// <summary>
        /// Returned by MapToDomain when the column is NULL.
        /// </summary>
        protected abstract T DefaultValue { get; }

        public override SqlType SqlType
        {
            get { return NHibernate.SqlTypes.SqlTypeFactory.Int16; }
        }

        public override T MapToDomain(int? domainValue)
        {
            if (domainValue == null)
            {
                // A NULL column reads as the subclass default instead of reaching Enum.ToObject.
                return DefaultValue;
            }
            // Enum.ToObject converts by the enum's own numeric values and does not check that a
            // member exists. A stored 7 with no matching member therefore comes back as an
            // undefined enum value rather than the default. Because reading goes by those numeric
            // values, each subclass's write switch must emit the same numbers its enum members
            // carry, or values will not round-trip.
            return (T)Enum.ToObject(typeof(T), domainValue);
        }
    }

    /// <summary>
    /// Writes Employee, NonExecutiveDirector and CompanyDirector as 0, 1 and 2. A NULL column reads
    /// as Employee, and other numbers read through Enum.ToObject.
    /// </summary>
    [Serializable]
    public class DirectorStatusEnum : BaseNullableIntEnum<DirectorStatus>
    {
        protected override DirectorStatus DefaultValue
        {
            get { return DirectorStatus.Employee; }
        }

        public override int? MapToDatabase(DirectorStatus domainValue)
        {
            switch (domainValue)
            {
                case DomainServices.Interfaces.DirectorStatus.Employee:
                    return 0;
                case DomainServices.Interfaces.DirectorStatus.NonExecutiveDirector:
                    return 1;
                case DomainServices.Interfaces.DirectorStatus.CompanyDirector:
                    return 2;
                default:
                    // Any member not listed is written as 0, the same number as Employee, so it
                    // reads back as whichever member carries 0.
                    return 0;
            }
        }
    }

    /// <summary>
    /// Writes the four listed pay statuses as 0 to 3, and a NULL column reads as NotSpecified.
    /// </summary>
    [Serializable]
    public class PayStatusEnum : BaseNullableIntEnum<PayStatus>
    {
        protected override PayStatus DefaultValue
        {
            get { return PayStatus.NotSpecified; }
        }

        public override int? MapToDatabase(PayStatus domainValue)
        {
            switch (domainValue)
            {
                case DomainServices.Interfaces.PayStatus.NotSpecified:
                    return 0;
                case DomainServices.Interfaces.PayStatus.Subject:
                    return 1;
                case DomainServices.Interfaces.PayStatus.LapsedNP38:
                    return 2;
                case DomainServices.Interfaces.PayStatus.LapsedNP56:
                    return 3;
                default:
                    // Unlisted members are stored as 0, the number written for NotSpecified, so
                    // they cannot be told apart from it after a save.
                    return 0;
            }
        }
    }

    [Serializable]
    public partial class sgtbl_AbsenceHistory_SystemInt16AsAbsenceHalfDayType : SimpleMapper<Int16, DomainServices.Interfaces.AbsenceHalfDayType>
    {
    }


    [Serializable]
    public partial class sgtbl_AbsenceHistory_SystemStringAsAbsenceReason : SimpleMapper<string, SDK.DomainServices.Interfaces.AbsenceReason>
    {
    }


    [Serializable]
    public partial class sgtbl_AttachmentType_SystemInt32AsAttachmentTypes : SimpleMapper<Int32, SDK.DomainServices.Interfaces.AttachmentTypes>
    {
    }


    public partial class sgtbl_CoinAnalysis_SystemDoubleAsCoinValue : SimpleMapper<Double, SDK.DomainServices.Interfaces.CoinValue>
    {
    }


    [Serializable]
    public partial class sgtbl_CompanyAddress_SystemStringAsPaymentOfficeLocation : SimpleMapper<string, SDK.DomainServices.Interfaces.PaymentOfficeLocation>
    {
    }


    [Serializable]
    public partial class sgtbl_CompanyDetails_SystemBooleanAsDiaryStyle : SimpleMapper<bool, SDK.DomainServices.Interfaces.DiaryStyle>
    {
    }


    [Serializable]
    public partial class sgtbl_CompanyDetails_SystemInt16AsNationalHolidaySelections : SimpleMapper<Int16, SDK.DomainServices.Interfaces.NationalHolidaySelections>
    {
    }


    [Serializable]
    public partial class sgtbl_DeductionType_SystemStringAsDeductionStatus : SimpleMapper<string, SDK.DomainServices.Interfaces.DeductionStatus>
    {
    }


    [Serializable]
    public partial class sgtbl_DefaultVariances_SystemInt32AsVarianceType : SimpleMapper<int, SDK.DomainServices.Interfaces.VarianceType>
    {
    }


    [Serializable]
    public partial class sgtbl_EmployeeAttachment_SystemInt32AsAttachmentTypes : SimpleMapper<Int32, SDK.DomainServices.Interfaces.AttachmentTypes>
    {
    }


    [Serializable]
    public partial class sgtbl_EmployeeBankAccount_SystemStringAsAmountOrPercentage : SimpleMapper<string, SDK.DomainServices.Interfaces.AmountOrPercentage>
    {
    }


    [Serializable]
    public partial class sgtbl_EmployeeCumulative_SystemStringAsNullableNICategory : SimpleMapper<string, SDK.DomainServices.Interfaces.NICategory?>
    {
    }


    [Serializable]
    public partial class sgtbl_EmployeeHistory_SystemStringAsGender : SimpleMapper<string, SDK.DomainServices.Interfaces.Gender>
    {
    }


    [Serializable]
    public partial class sgtbl_EmployeeHistory_SystemStringAsMaritalStatus : SimpleMapper<string, SDK.DomainServices.Interfaces.MaritalStatus>
    {
    }


    [Serializable]
    public partial class sgtbl_EmployeeHistory_SystemInt32AsDirectorStatus : SimpleMapper<int, SDK.DomainServices.Interfaces.DirectorStatus>
    {
    }


    [Serializable]
    public partial class sgtbl_EmployeeHistory_SystemInt32AsPayStatus : SimpleMapper<int, SDK.DomainServices.Interfaces.PayStatus>
    {
    }
    

    [Serializable]
    public partial class sgtbl_EmployeeDetails_SystemStringAsEmployeePaymentMethod : SimpleMapper<string, SDK.DomainServices.Interfaces.EmployeePaymentMethod>
    {
        /// <summary>
        /// Declares a string column of length 15 for this mapping.
        /// </summary>
        public override NHibernate.SqlTypes.SqlType SqlType
        {
            get
            {
                return NHibernate.SqlTypes.SqlTypeFactory.GetString(15);
            }
        }

        public override SDK.DomainServices.Interfaces.EmployeePaymentMethod MapToDatabase(string domainValue)
        {
            // The string overload of MapPaymentMethod turns the domain text into the
            // EmployeePaymentMethod that is stored. A fresh mapping object is built on every call.
            return new CustomTypeMappingImplementation().MapPaymentMethod(domainValue);
        }

        public override string MapToDomain(SDK.DomainServices.Interfaces.EmployeePaymentMethod domainValue)
        {
            // The enum overload of MapPaymentMethod turns the stored value back into text on read.
            return new CustomTypeMappingImplementation().MapPaymentMethod(domainValue);
        }
    }


    [Serializable]
    public partial class sgtbl_EmployeeDetails_SystemStringAsEmployeePaymentPeriod : SimpleMapper<string, SDK.DomainServices.Interfaces.EmployeePaymentPeriod>
    {
        public override NHibernate.SqlTypes.SqlType SqlType
        {
            get
            {
                // Declares a string column of length 11 for this mapping.
                return NHibernate.SqlTypes.SqlTypeFactory.GetString(11);
            }
        }

        public override SDK.DomainServices.Interfaces.EmployeePaymentPeriod MapToDatabase(string domainValue)
        {
            // The string overload of MapPaymentPeriod gives the stored EmployeePaymentPeriod.
            return new CustomTypeMappingImplementation().MapPaymentPeriod(domainValue);
        }

        public override string MapToDomain(SDK.DomainServices.Interfaces.EmployeePaymentPeriod domainValue)
        {
            // The enum overload of MapPaymentPeriod converts back to text on read.
            return new CustomTypeMappingImplementation().MapPaymentPeriod(domainValue);
        }
    }


    [Serializable]
    public partial class sgtbl_EmployeeDetails_SystemStringAsNICategory : SimpleMapper<string, SDK.DomainServices.Interfaces.NICategory>
    {
        /// <summary>
        /// The string overload of MapNICategory gives the stored NICategory, and the enum overload
        /// below reverses it on read. No SqlType is set in this body.
        /// </summary>
        public override SDK.DomainServices.Interfaces.NICategory MapToDatabase(string domainValue)
        {
            return new CustomTypeMappingImplementation().MapNICategory(domainValue);
        }

        public override string MapToDomain(SDK.DomainServices.Interfaces.NICategory domainValue)
        {
            return new CustomTypeMappingImplementation().MapNICategory(domainValue);
        }
    }


    [Serializable]
    public partial class sgtbl_EmployeeDetails_SystemInt16AsStartingWorkForm : SimpleMapper<short, SDK.DomainServices.Interfaces.StartingWorkForm>
    {
        /// <summary>
        /// The short overload of MapStartingWorkForm turns the domain number into the stored
        /// StartingWorkForm. Only the write direction is overridden in this body.
        /// </summary>
        public override SDK.DomainServices.Interfaces.StartingWorkForm MapToDatabase(short domainValue)
        {
            return new CustomTypeMappingImplementation().MapStartingWorkForm(domainValue);
        }
    }


    [Serializable]
    public partial class sgtbl_EmployeeDetails_SystemInt16AsP46Statements : SimpleMapper<short, SDK.DomainServices.Interfaces.P46Statements>
    {
        /// <summary>
        /// The short overload of MapP46Statements gives the stored P46Statements value. Only the
        /// write direction is overridden in this body.
        /// </summary>
        public override SDK.DomainServices.Interfaces.P46Statements MapToDatabase(short domainValue)
        {
            return new CustomTypeMappingImplementation().MapP46Statements(domainValue);
        }
    }


    [Serializable]
    public partial class sgtbl_EmployeeDetails_SystemStringAsEmploymentStatusType : SimpleMapper<string, SDK.DomainServices.Interfaces.EmploymentStatusType>
    {
        /// <summary>
        /// Domain text becomes an EmploymentStatusType through the string overload of
        /// MapEmploymentType. The enum overload below reverses it on read.
        /// </summary>
        public override SDK.DomainServices.Interfaces.EmploymentStatusType MapToDatabase(string domainValue)
        {
            return new CustomTypeMappingImplementation().MapEmploymentType(domainValue);
        }

        public override string MapToDomain(SDK.DomainServices.Interfaces.EmploymentStatusType domainValue)
        {
            return new CustomTypeMappingImplementation().MapEmploymentType(domainValue);
        }
    }


    [Serializable]
    public partial class sgtbl_EmployeePersonal_SystemStringAsGender : SimpleMapper<string, SDK.DomainServices.Interfaces.Gender>
    {
        /// <summary>
        /// The string overload of MapGender gives the stored Gender. This table's converter goes
        /// through CustomTypeMappingImplementation rather than GenderEnum's description lookup.
        /// </summary>
        public override SDK.DomainServices.Interfaces.Gender MapToDatabase(string domainValue)
        {
            return new CustomTypeMappingImplementation().MapGender(domainValue);
        }

        public override string MapToDomain(SDK.DomainServices.Interfaces.Gender domainValue)
        {
            return new CustomTypeMappingImplementation().MapGender(domainValue);
        }
    }


    [Serializable]
    public partial class sgtbl_EmployeePersonal_SystemStringAsMaritalStatus : SimpleMapper<string, SDK.DomainServices.Interfaces.MaritalStatus>
    {
        /// <summary>
        /// The string overload of MapMaritalStatus gives the stored MaritalStatus, and the enum
        /// overload below reverses it. Unlike MaritalStatusEnum, this path has no DefaultValue
        /// fallback of its own.
        /// </summary>
        public override SDK.DomainServices.Interfaces.MaritalStatus MapToDatabase(string domainValue)
        {
            return new CustomTypeMappingImplementation().MapMaritalStatus(domainValue);
        }

        public override string MapToDomain(SDK.DomainServices.Interfaces.MaritalStatus domainValue)
        {
            return new CustomTypeMappingImplementation().MapMaritalStatus(domainValue);
        }
    }


    [Serializable]
    public partial class sgtbl_EmployeePersonal_SystemInt16AsDirectorStatus : SimpleMapper<short, SDK.DomainServices.Interfaces.DirectorStatus>
    {
        /// <summary>
        /// The short overload of MapDirectorStatus gives the stored DirectorStatus. This does not
        /// use the fixed 0 to 2 numbering in DirectorStatusEnum.
        /// </summary>
        public override SDK.DomainServices.Interfaces.DirectorStatus MapToDatabase(short domainValue)
        {
            return new CustomTypeMappingImplementation().MapDirectorStatus(domainValue);
        }
    }


    [Serializable]
    public partial class sgtbl_EmployeePersonal_SystemInt16AsPayStatus : SimpleMapper<short, SDK.DomainServices.Interfaces.PayStatus>
    {
        /// <summary>
        /// The short overload of MapPayStatus gives the stored PayStatus, separately from the
        /// switch in PayStatusEnum.
        /// </summary>
        public override SDK.DomainServices.Interfaces.PayStatus MapToDatabase(short domainValue)
        {
            return new CustomTypeMappingImplementation().MapPayStatus(domainValue);
        }
    }


    [Serializable]
    public partial class sgtbl_EmployeePersonal_SystemStringAsbool : SimpleMapper<string, bool>
    {
        /// <summary>
        /// The string overload of MapDeceased gives the stored bool, and the bool overload below
        /// turns it back into text. This is a separate path from DeceasedAsBool's "D" marker.
        /// </summary>
        public override bool MapToDatabase(string domainValue)
        {
            return new CustomTypeMappingImplementation().MapDeceased(domainValue);
        }

        public override string MapToDomain(bool domainValue)
        {
            return new CustomTypeMappingImplementation().MapDeceased(domainValue);
        }
    }

    [Serializable]
    public partial class sgtbl_EmployeeLoan_SystemInt32AsLoanStatus : SimpleMapper<int, SDK.DomainServices.Interfaces.LoanStatus>
    {
        /// <summary>
        /// The int overload of MapLoanStatus gives the stored LoanStatus. Only the write direction
        /// is overridden in this body.
        /// </summary>
        public override SDK.DomainServices.Interfaces.LoanStatus MapToDatabase(int domainValue)
        {
            return new CustomTypeMappingImplementation().MapLoanStatus(domainValue);
        }
    }


    [Serializable]
    public partial class sgtbl_EmployeePensions_SystemStringAsPensionContributionType : SimpleMapper<string, SDK.DomainServices.Interfaces.PensionContributionType>
    {
    }


    [Serializable]
    public partial class sgtbl_EmployeePicture_SystemByteAsstring : SimpleMapper<byte[], string>
    {
    }


    [Serializable]
    public partial class sgtbl_EmployeeStatutory_SystemInt16AsStatutoryPaymentType : SimpleMapper<Int16, SDK.DomainServices.Interfaces.StatutoryPaymentType>
    {
    }
}
