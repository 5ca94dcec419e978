/*
 * Converts between database column values and entity property values for NHibernate. It does this
 * through one generic IUserType base, SimpleMapper, and a set of subclasses that each fix its two
 * type arguments. On read, NullSafeGet takes the first named column and turns DBNull into null. It
 * then coerces the raw value to the database-side type T2, by enum parsing or Convert.ChangeType
 * after unwrapping Nullable, and passes it to the subclass's MapToDomain to get a T1. On write,
 * NullSafeSet coerces the incoming object to T1, calls MapToDatabase, and stores the result in the
 * command parameter, or DBNull for null. Whether each type argument is Nullable is worked out
 * lazily and cached per instance.
 */
using System;
using System.Data;
using NHibernate.Engine;
using NHibernate.SqlTypes;
using NHibernate.UserTypes;
using SDK.DomainServices.Interfaces;

namespace SDK.Persistence.nHibernate
{
    /// <summary>
    /// Fixes T1 as int and T2 as FormType, so the entity holds an int and NullSafeGet first coerces
    /// the column value to FormType before handing it to MapToDomain.
    /// </summary>
    [Serializable]
    public class sgtbl_EmployeeSubmissions_SystemInt32AsFormType : SimpleMapper<int, FormType>
    {
        #region Overrides of SimpleMapper<int,FormType>
        public override SqlType SqlType
        {
            get { throw new NotImplementedException(); }
        }

        /// <summary>
        /// NullSafeSet calls this with the int it coerced from the entity value, and the FormType
        /// returned here is written to the command parameter without further conversion.
        /// </summary>
        public override FormType MapToDatabase(int domainValue)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// NullSafeGet calls this only with a FormType made from a non-null column, so a NULL
        /// column never reaches it and yields 0 instead.
        /// </summary>
        public override int MapToDomain(FormType domainValue)
        {
            throw new NotImplementedException();
        }
        #endregion
    }

    [Serializable]
    public class sgtbl_HolidayScheme_SystemStringAsAccrualMethod : SimpleMapper<string, AccrualMethod>
    {
        #region Overrides of SimpleMapper<string,AccrualMethod>
        public override SqlType SqlType
        {
            get { throw new NotImplementedException(); }
        }

        public override AccrualMethod MapToDatabase(string domainValue)
        {
            throw new NotImplementedException();
        }

        public override string MapToDomain(AccrualMethod domainValue)
        {
            throw new NotImplementedException();
        }
        #endregion
    }

    [Serializable]
    public class sgtbl_HolidayScheme_SystemInt32AsAccrueMethod : SimpleMapper<int, AccrueMethod>
    {
        #region Overrides of SimpleMapper<int,AccrueMethod>
        public override SqlType SqlType
        {
            get { throw new NotImplementedException(); }
        }

        public override AccrueMethod MapToDatabase(int domainValue)
        {
            throw new NotImplementedException();
        }

        public override int MapToDomain(AccrueMethod domainValue)
        {
            throw new NotImplementedException();
        }
        #endregion
    }

    /// <summary>
    /// With bool as T1, which is not a Nullable, a NULL column makes NullSafeGet return false
    /// without calling MapToDomain.
    /// </summary>
    [Serializable]
    public class sgtbl_HolidayScheme_SystemBooleanAsSchemeFundedBy : SimpleMapper<bool, SchemeFundedBy>
    {
        #region Overrides of SimpleMapper<bool,SchemeFundedBy>
        public override SqlType SqlType
        {
            get { throw new NotImplementedException(); }
        }

        public override SchemeFundedBy MapToDatabase(bool domainValue)
        {
            throw new NotImplementedException();
        }

        public override bool MapToDomain(SchemeFundedBy domainValue)
        {
            throw new NotImplementedException();
        }
        #endregion
    }

    [Serializable]
    public class sgtbl_HolidayScheme_SystemInt32AsEntitlementPeriod : SimpleMapper<int, EntitlementPeriod>
    {
        #region Overrides of SimpleMapper<int,EntitlementPeriod>
        public override SqlType SqlType
        {
            get { throw new NotImplementedException(); }
        }

        public override EntitlementPeriod MapToDatabase(int domainValue)
        {
            throw new NotImplementedException();
        }

        public override int MapToDomain(EntitlementPeriod domainValue)
        {
            throw new NotImplementedException();
        }
        #endregion
    }

    [Serializable]
    public class sgtbl_HolidayScheme_SystemInt32AsSchemeType : SimpleMapper<int, SchemeType>
    {
        #region Overrides of SimpleMapper<int,SchemeType>
        public override SqlType SqlType
        {
            get { throw new NotImplementedException(); }
        }

        public override SchemeType MapToDatabase(int domainValue)
        {
            throw new NotImplementedException();
        }

        public override int MapToDomain(SchemeType domainValue)
        {
            throw new NotImplementedException();
        }
        #endregion
    }

    [Serializable]
    public class sgtbl_HolidayScheme_SystemInt32AsWeeksPriorTo : SimpleMapper<int, WeeksPriorTo>
    {
        #region Overrides of SimpleMapper<int,WeeksPriorTo>
        public override SqlType SqlType
        {
            get { throw new NotImplementedException(); }
        }

        public override WeeksPriorTo MapToDatabase(int domainValue)
        {
            throw new NotImplementedException();
        }

        public override int MapToDomain(WeeksPriorTo domainValue)
        {
            throw new NotImplementedException();
        }
        #endregion
    }

    [Serializable]
    public class sgtbl_HolidayScheme_SystemInt32AsSchemeStartDateType : SimpleMapper<int, SchemeStartDateType>
    {
        #region Overrides of SimpleMapper<int,SchemeStartDateType>
        public override SqlType SqlType
        {
            get { throw new NotImplementedException(); }
        }

        public override SchemeStartDateType MapToDatabase(int domainValue)
        {
            throw new NotImplementedException();
        }

        public override int MapToDomain(SchemeStartDateType domainValue)
        {
            throw new NotImplementedException();
        }
        #endregion
    }

    [Serializable]
    public class sgtbl_P32Payments_SystemStringAsPaymentOfficeLocation : SimpleMapper<string, PaymentOfficeLocation>
    {
        #region Overrides of SimpleMapper<string,PaymentOfficeLocation>
        public override SqlType SqlType
        {
            get { throw new NotImplementedException(); }
        }

        public override PaymentOfficeLocation MapToDatabase(string domainValue)
        {
            throw new NotImplementedException();
        }

        public override string MapToDomain(PaymentOfficeLocation domainValue)
        {
            throw new NotImplementedException();
        }
        #endregion
    }

    /// <summary>
    /// Declares the same string and PaymentStatus type arguments as the sgtbl_PaymentType mapper
    /// below, so the two convert values the same way through the base class and differ only in
    /// their own overrides.
    /// </summary>
    [Serializable]
    public class sgtbl_PaymentHistory_SystemStringAsPaymentStatus : SimpleMapper<string, PaymentStatus>
    {
        #region Overrides of SimpleMapper<string,PaymentStatus>
        public override SqlType SqlType
        {
            get { throw new NotImplementedException(); }
        }

        public override PaymentStatus MapToDatabase(string domainValue)
        {
            throw new NotImplementedException();
        }

        public override string MapToDomain(PaymentStatus domainValue)
        {
            throw new NotImplementedException();
        }
        #endregion
    }

    [Serializable]
    public class sgtbl_PaymentType_SystemStringAsPaymentStatus : SimpleMapper<string, PaymentStatus>
    {
        #region Overrides of SimpleMapper<string,PaymentStatus>
        public override SqlType SqlType
        {
            get { throw new NotImplementedException(); }
        }

        public override PaymentStatus MapToDatabase(string domainValue)
        {
            throw new NotImplementedException();
        }

        public override string MapToDomain(PaymentStatus domainValue)
        {
            throw new NotImplementedException();
        }
        #endregion
    }

    [Serializable]
    public class sgtbl_PaymentType_SystemInt16AsEmployerPays : SimpleMapper<short, EmployerPays>
    {
        #region Overrides of SimpleMapper<short,EmployerPays>
        public override SqlType SqlType
        {
            get { throw new NotImplementedException(); }
        }

        public override EmployerPays MapToDatabase(short domainValue)
        {
            throw new NotImplementedException();
        }

        public override short MapToDomain(EmployerPays domainValue)
        {
            throw new NotImplementedException();
        }
        #endregion
    }

    [Serializable]
    public class sgtbl_PaymentType_SystemStringAsFactorType : SimpleMapper<string, FactorType>
    {
        #region Overrides of SimpleMapper<string,FactorType>
        public override SqlType SqlType
        {
            get { throw new NotImplementedException(); }
        }

        public override FactorType MapToDatabase(string domainValue)
        {
            throw new NotImplementedException();
        }

        public override string MapToDomain(FactorType domainValue)
        {
            throw new NotImplementedException();
        }
        #endregion
    }

    [Serializable]
    public class sgtbl_PayValuesHistory_SystemStringAsNICategory : SimpleMapper<string, NICategory>
    {
        #region Overrides of SimpleMapper<string,NICategory>
        public override SqlType SqlType
        {
            get { throw new NotImplementedException(); }
        }

        public override NICategory MapToDatabase(string domainValue)
        {
            throw new NotImplementedException();
        }

        public override string MapToDomain(NICategory domainValue)
        {
            throw new NotImplementedException();
        }
        #endregion
    }

    /// <summary>
    /// With short as T1, a NULL column gives 0 from NullSafeGet, and on write a boxed value of
    /// another numeric type is coerced to short by Convert.ChangeType.
    /// </summary>
    [Serializable]
    public class sgtbl_PayValuesHistory_SystemInt16AsDirectorStatus : SimpleMapper<short, DirectorStatus >
    {
        #region Overrides of SimpleMapper<short,DirectorStatus>
        public override SqlType SqlType
        {
            get { throw new NotImplementedException(); }
        }

        public override DirectorStatus MapToDatabase(short domainValue)
        {
            throw new NotImplementedException();
        }

        public override short MapToDomain(DirectorStatus domainValue)
        {
            throw new NotImplementedException();
        }
        #endregion
    }

    [Serializable]
    public class sgtbl_UpdateStatus_SystemStringAsEmployeePaymentMethod : SimpleMapper<string, EmployeePaymentMethod>
    {
        #region Overrides of SimpleMapper<string,EmployeePaymentMethod>
        public override SqlType SqlType
        {
            get { throw new NotImplementedException(); }
        }

        public override EmployeePaymentMethod MapToDatabase(string domainValue)
        {
            throw new NotImplementedException();
        }

        public override string MapToDomain(EmployeePaymentMethod domainValue)
        {
            throw new NotImplementedException();
        }
        #endregion
    }

    [Serializable]
    public class sgtbl_UpdateStatus_SystemStringAsEmployeePaymentPeriod : SimpleMapper<string, EmployeePaymentPeriod>
    {
        #region Overrides of SimpleMapper<string,EmployeePaymentPeriod>
        public override SqlType SqlType
        {
            get { throw new NotImplementedException(); }
        }

        public override EmployeePaymentPeriod MapToDatabase(string domainValue)
        {
            throw new NotImplementedException();
        }

        public override string MapToDomain(EmployeePaymentPeriod domainValue)
        {
            throw new NotImplementedException();
        }
        #endregion
    }

    [Serializable]
    public class sgtbl_UpdateStatus_SystemInt32AsPayStatus : SimpleMapper<int, PayStatus>
    {
        #region Overrides of SimpleMapper<int,PayStatus>
        public override SqlType SqlType
        {
            get { throw new NotImplementedException(); }
        }

        public override PayStatus MapToDatabase(int domainValue)
        {
            throw new NotImplementedException();
        }

        public override int MapToDomain(PayStatus domainValue)
        {
            throw new NotImplementedException();
        }
        #endregion
    }

    [Serializable]
    public class sgtbl_PensionScheme_SystemStringAsPensionableGrossPayType : SimpleMapper<string, PensionableGrossPayType>
    {
        #region Overrides of SimpleMapper<string,PensionableGrossPayType>
        public override SqlType SqlType
        {
            get { throw new NotImplementedException(); }
        }

        public override PensionableGrossPayType MapToDatabase(string domainValue)
        {
            throw new NotImplementedException();
        }

        public override string MapToDomain(PensionableGrossPayType domainValue)
        {
            throw new NotImplementedException();
        }
        #endregion
    }

    /// <summary>
    /// Int16 is the same type as the short used by the other Int16 mappers, so reads and writes
    /// follow the same short paths in SimpleMapper.
    /// </summary>
    [Serializable]
    public class sgtbl_PensionScheme_SystemInt16AsPensionBandType : SimpleMapper<Int16, PensionBandType>
    {
        #region Overrides of SimpleMapper<Int16,PensionBandType>
        public override SqlType SqlType
        {
            get { throw new NotImplementedException(); }
        }

        public override PensionBandType MapToDatabase(Int16 domainValue)
        {
            throw new NotImplementedException();
        }

        public override Int16 MapToDomain(PensionBandType domainValue)
        {
            throw new NotImplementedException();
        }
        #endregion
    }

    [Serializable]
    public class sgtbl_PensionScheme_SystemInt32AsPensionTypes: SimpleMapper<int, PensionTypes>
    {
        #region Overrides of SimpleMapper<int,PensionTypes>
        public override SqlType SqlType
        {
            get { throw new NotImplementedException(); }
        }

        public override PensionTypes MapToDatabase(int domainValue)
        {
            throw new NotImplementedException();
        }

        public override int MapToDomain(PensionTypes domainValue)
        {
            throw new NotImplementedException();
        }
        #endregion
    }

    /// <summary>
    /// Both type arguments are primitives here. A read coerces the column to bool with
    /// Convert.ChangeType, since bool is not an enum, and a NULL column gives 0 as default(int). A
    /// write coerces the entity value to int the same way, so a boxed long 1 becomes int 1 before
    /// MapToDatabase.
    /// </summary>
    [Serializable]
    public class sgtbl_UserNames_SystemInt32AsBoolean : SimpleMapper<int, bool>
    {
        #region Overrides of SimpleMapper<int,bool>
        public override SqlType SqlType
        {
            get { throw new NotImplementedException(); }
        }

        public override bool MapToDatabase(int domainValue)
        {
            throw new NotImplementedException();
        }

        public override int MapToDomain(bool domainValue)
        {
            throw new NotImplementedException();
        }
        #endregion
    }

    /// <summary>
    /// Base for NHibernate user types that keep a domain-side type T1 and a database-side type T2
    /// apart. Subclasses supply only the column SqlType and the two conversions. Values are treated
    /// as immutable, so copy, replace, assemble and disassemble all return their input unchanged.
    /// </summary>
    [Serializable]
    public abstract class SimpleMapper<T1DomainType, T2DatabaseType> : IUserType
    {
        /// <summary>
        /// Holds whether T1 is Nullable&lt;X&gt;; null means it has not been computed yet.
        /// </summary>
        private bool? _domainTypeNullable;
        /// <summary>
        /// Holds whether T2 is Nullable&lt;X&gt;; null means it has not been computed yet.
        /// </summary>
        private bool? _databaseTypeNullable;
        /// <summary>
        /// Holds the unwrapped form of T2 once it has been computed; null means it has not been
        /// computed yet.
        /// </summary>
        private Type _baseDataBaseType;

        /// <summary>
        /// Each subclass supplies its column type here, for example through
        /// SqlTypeMapper.Map&lt;T&gt;() or SqlTypeMapper.String(length).
        /// </summary>
        public abstract SqlType SqlType { get; }

        /// <summary>
        /// NHibernate expects one SqlType per mapped column. This mapper always maps exactly one
        /// column.
        /// </summary>
        public SqlType[] SqlTypes
        {
            // A new one-element array is built on every call, holding whatever the subclass's
            // SqlType returns at that moment.
            get { return new[] { SqlType }; }
        }

        public Type ReturnedType
        {
            // NHibernate treats this as the property type, so T1 is the entity side and T2 is the
            // type the column value is coerced to.
            get { return typeof(T1DomainType); }
        }

        public bool IsMutable
        {
            // Reporting values as immutable lets DeepCopy below hand back the same reference for
            // snapshots without the entity and its snapshot drifting apart.
            get { return false; }
        }

        /// <summary>
        /// Null gets hash 0 so that it agrees with IUserType.Equals, where two nulls compare equal.
        /// </summary>
        public int GetHashCode(object x)
        {
            if (x == null)
            {
                return 0;
            }
            // Any non-null value uses its own hash, which agrees with Object.Equals as used in
            // IUserType.Equals below.
            return x.GetHashCode();
        }

        /// <summary>
        /// Computed on first use and then kept, because the generic arguments of an instance never
        /// change.
        /// </summary>
        private bool DomainTypeNullable
        {
            get
            {
                // HasValue is false only before the first call; after that the stored answer is
                // returned without inspecting the type again.
                if (!_domainTypeNullable.HasValue)
                {
                    _domainTypeNullable = IsNullable(typeof(T1DomainType));
                }
                return _domainTypeNullable.Value;
            }
        }

        private bool DatabaseTypeNullable
        {
            get
            {
                if (!_databaseTypeNullable.HasValue)
                {
                    _databaseTypeNullable = IsNullable(typeof(T2DatabaseType));
                }
                return _databaseTypeNullable.Value;
            }
        }

        /// <summary>
        /// For a Nullable&lt;X&gt; database type this is X, because Convert.ChangeType cannot
        /// target Nullable&lt;X&gt; directly. For example, int? gives int.
        /// </summary>
        internal Type BaseDataBaseType
        {
            get
            {
                if (_baseDataBaseType == null)
                {
                    // The nullability check comes first because Nullable.GetUnderlyingType returns
                    // null for a non-nullable type, which would leave the cache empty and give
                    // ChangeType a null target.
                    _baseDataBaseType = (DatabaseTypeNullable
                        ? Nullable.GetUnderlyingType(typeof(T2DatabaseType))
                        : typeof(T2DatabaseType));
                }
                return _baseDataBaseType;
            }
        }


        /*
         * Too Harsh on the Errors
         *  More difficulty in catching exceptions that failed in the data layer.
         *  Had the exceptions NOT been caught, I could not have looked at the state of variables
         *  to determine the cause and debug it.
         */

        public object NullSafeGet(IDataReader rs, string[] names, object owner)
        {
            // need to take the object from this field and store it as databaseValue
            object databaseValue;
            // Any failure while reading, converting or mapping is passed on to the caller, so a
            // bad value is never taken for a real default(T1). Only a null column gives a default.
            try
            {
                // Only the first column name is read, which matches the single entry in SqlTypes.
                databaseValue = rs[names[0]];
                // DBNull is turned into null so that both branches below share one null test.
                if (databaseValue == DBNull.Value)
                {
                    // From here on null stands for both a database NULL and a missing value, so
                    // later code tests only for null.
                    databaseValue = null;
                }

                // The nullable and non-nullable T2 branches differ only in the conversion target:
                // here it is BaseDataBaseType, below it is T2 itself. For example, with T2 as int?
                // and a column holding 5L, Convert.ChangeType gives int 5, and the cast unboxes it
                // as int? holding 5.
                if (DatabaseTypeNullable)
                {
                    if (databaseValue == null)
                    {
                        // A null column becomes null for a nullable domain type, and default(T1)
                        // otherwise. For example, an int domain type gets 0.
                        return DomainTypeNullable ? null : (object)default(T1DomainType);
                    }
                    // The value is converted to the underlying type, and the cast to the nullable
                    // T2 then boxes it. An enum is parsed, because Convert.ChangeType cannot make one.
                    var converted = (T2DatabaseType)(BaseDataBaseType.IsEnum
                        ? Enum.Parse(BaseDataBaseType, databaseValue.ToString())
                        : Convert.ChangeType(databaseValue, BaseDataBaseType));
                    // In this branch MapToDomain always receives a T2 that holds a value.
                    return MapToDomain(converted);
                }

                // For a non-nullable T2 a NULL column never reaches MapToDomain, so subclasses
                // never see a T2 made up for a missing value.
                if (databaseValue == null)
                {
                    return DomainTypeNullable ? null : (object)default(T1DomainType);
                }

                // With an enum T2 and a column holding 2, Enum.Parse receives "2" and returns the
                // value 2 even when no member has it, while a column holding a member name is
                // matched by name, case-sensitively.
                var convertedRetVal = (T2DatabaseType)(typeof(T2DatabaseType).IsEnum
                    ? Enum.Parse(typeof(T2DatabaseType), databaseValue.ToString())
                    : Convert.ChangeType(databaseValue, typeof(T2DatabaseType)));
                // Any exception raised by the subclass mapping travels out through the catch below
                // unchanged.
                return MapToDomain(convertedRetVal);
            }
            catch (Exception)
            {
                // The bare throw keeps the original stack trace; nothing is logged or wrapped on
                // the way out.
                throw;
            }
        }

        /// <summary>
        /// A null value is written as DBNull and MapToDatabase is not called. Any other value is
        /// first coerced to T1 and then mapped.
        /// </summary>
        public void NullSafeSet(IDbCommand cmd, object value, int index)
        {
            // The index comes from NHibernate and selects the single parameter for this type's one
            // column.
            var val = (IDataParameter)cmd.Parameters[index];
            var convertedValue = default(T1DomainType);

            if (value != null)
            {
                // A direct cast is used when no conversion is needed, or when T1 is an enum,
                // because Convert.ChangeType is not used to produce enum values.
                if (typeof(T1DomainType) == typeof(T2DatabaseType) || typeof(T1DomainType).IsEnum)
                {
                    // When T1 and T2 are the same type, the subclass receives the value exactly as
                    // the entity held it. For an enum T1, the boxed value must already be that
                    // enum or its underlying type, or the unboxing cast throws
                    // InvalidCastException.
                    convertedValue = (T1DomainType)value;
                }
                else if (IsNullableEnum(typeof(T1DomainType)))
                {
                    // A nullable enum takes its own path, because a plain cast from a boxed
                    // integer to Nullable<Enum> fails.
                    convertedValue = CastNullableEnum(value);
                }
                else if (!typeof(T1DomainType).IsEnum)
                {
                    // Other domain types are converted, so a boxed value of a compatible type (for
                    // example a long for an int) is accepted.
                    convertedValue = (T1DomainType)Convert.ChangeType(value, typeof(T1DomainType));
                }

                // Whatever MapToDatabase returns becomes the parameter value without further
                // conversion.
                val.Value = MapToDatabase(convertedValue);
            }
            else
            {
                // ADO.NET parameters express SQL NULL as DBNull.Value, so DBNull is written here
                // rather than a plain null.
                val.Value = DBNull.Value;
            }
        }

        /// <summary>
        /// NullSafeSet calls this only for a non-null entity value, after coercing it to T1.
        /// </summary>
        public abstract T2DatabaseType MapToDatabase(T1DomainType domainValue);
        /// <summary>
        /// NullSafeGet calls this only with a T2 converted from a non-null column.
        /// </summary>
        public abstract T1DomainType MapToDomain(T2DatabaseType domainValue);

        /// <summary>
        /// A value that is not a defined member of the enum becomes default(T1), which is null
        /// here, rather than an out-of-range enum value.
        /// </summary>
        public T1DomainType CastNullableEnum(object value)
        {
            // NullSafeSet calls this only after IsNullableEnum(T1) is true, so enumType is the
            // enum inside the Nullable.
            var enumType = Nullable.GetUnderlyingType(typeof(T1DomainType));
            // Enum.IsDefined accepts a member name, a boxed value of the enum itself, or a value
            // of its underlying integral type. For an enum whose members have the values 0 and 1,
            // a boxed int 1 passes and 5 does not. A boxed integer of a different integral type
            // makes it throw ArgumentException.
            if (Enum.IsDefined(enumType, value))
            {
                // Going through ToString lets one path handle names, numbers and enum values
                // alike: a boxed 1 becomes "1" and parses to the member with value 1.
                return (T1DomainType)Enum.Parse(enumType, value.ToString());
            }
            return default(T1DomainType);
        }

        public object DeepCopy(object value)
        {
            // Returning the same reference relies on IsMutable being false, so the entity and its
            // snapshot may share one object.
            return value;
        }

        public object Replace(object original, object target, object owner)
        {
            // On merge the detached value is carried straight over to the target, since an
            // immutable value needs no copying into it.
            return original;
        }

        public object Assemble(object cached, object owner)
        {
            // The value comes out of the second-level cache exactly as Disassemble put it in.
            return cached;
        }

        public object Disassemble(object value)
        {
            // The cached form is the property value itself, with no separate representation for
            // caching.
            return value;
        }

        bool IUserType.Equals(object x, object y)
        {
            // Object.Equals treats two nulls as equal and a single null as unequal, and otherwise
            // calls the first value's own Equals.
            return Object.Equals(x, y);
        }

        private static bool IsNullable(Type t)
        {
            // Only Nullable<X> counts here. A reference type such as string gives false, so for a
            // string T1 a NULL column returns default(string), which is null anyway.
            return t.IsGenericType && t.GetGenericTypeDefinition() == typeof(Nullable<>);
        }

        public static bool IsNullableEnum(Type t)
        {
            // For an enum E, E? gives true, while E itself and int? give false.
            return IsNullable(t) && (t.GetGenericArguments()[0].IsEnum);
        }

        #region New NHibernate 4.x code

        /// <summary>
        /// These overloads use the DbDataReader and DbCommand signatures and simply forward to the
        /// IDataReader and IDbCommand versions above. The session argument is ignored.
        /// </summary>
        public object NullSafeGet(System.Data.Common.DbDataReader rs, string[] names, ISessionImplementor session,
            object owner)
        {
            // The cast always succeeds because DbDataReader implements IDataReader.
            return NullSafeGet((IDataReader)rs, names, owner);
        }

        public void NullSafeSet(System.Data.Common.DbCommand cmd, object value, int index, ISessionImplementor session)
        {
            // DbCommand implements IDbCommand, so this forward needs no conversion of the command
            // or its parameters.
            NullSafeSet((IDbCommand)cmd, value, index);
        }

        #endregion

    }
}
