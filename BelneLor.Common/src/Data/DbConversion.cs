using System;
using System.Collections;
using System.Data;
using BelneLor.Common.Exceptions;

namespace BelneLor.Common.Data
{
    /// <summary>
    /// Conversion and default value methods supporting the DbType enum.
    /// </summary>
    public class DbConversion
    {

        #region  Constructors 
        /// <summary>
        /// Private constructor to prevent the class from being instantiated.
        /// </summary>
        private DbConversion()
        {
        }
        #endregion

        #region  Private Methods 
        /// <summary>
        /// Initialize the collection mapping DbType to Type.
        /// </summary>
        private static void InitDbTypeToTypeMap()
        {
            // Each map is filled lazily on first use; locking its own SyncRoot and rechecking
            // Count inside the lock means only one thread fills it, and later callers see a
            // non-empty table and return at once.
            lock (_oDbTypeToTypeMap.SyncRoot)
            {
                if (_oDbTypeToTypeMap.Count > 0)
                {
                    return;
                }

                // Several DbTypes share one CLR type, so this map is many-to-one and cannot be
                // inverted to build the Type-to-DbType map; that map lists its own choices.
                Type typeString   = typeof(String);
                Type typeDateTime = typeof(DateTime);
                Type typeDouble   = typeof(Double);
                Type typeDecimal  = typeof(Decimal);

                _oDbTypeToTypeMap.Add(DbType.AnsiString, typeString);
                _oDbTypeToTypeMap.Add(DbType.AnsiStringFixedLength, typeString);
                _oDbTypeToTypeMap.Add(DbType.String, typeString);
                _oDbTypeToTypeMap.Add(DbType.StringFixedLength, typeString);

                _oDbTypeToTypeMap.Add(DbType.Binary, typeof(Byte[]));
                _oDbTypeToTypeMap.Add(DbType.Boolean, typeof(Boolean));
                _oDbTypeToTypeMap.Add(DbType.Byte, typeof(Byte));
                _oDbTypeToTypeMap.Add(DbType.Currency, typeDecimal);
                _oDbTypeToTypeMap.Add(DbType.Date, typeDateTime);
                _oDbTypeToTypeMap.Add(DbType.DateTime, typeDateTime);
                // Time maps to DateTime here, yet the reverse map sends TimeSpan to Time and the
                // default for Time is TimeSpan.Zero, so a Time round trip does not return the same
                // CLR type.
                _oDbTypeToTypeMap.Add(DbType.Time, typeDateTime);
                _oDbTypeToTypeMap.Add(DbType.Decimal, typeDecimal);
                _oDbTypeToTypeMap.Add(DbType.Double, typeDouble);
                _oDbTypeToTypeMap.Add(DbType.Guid, typeof(Guid));
                _oDbTypeToTypeMap.Add(DbType.Int16, typeof(Int16));
                _oDbTypeToTypeMap.Add(DbType.Int32, typeof(Int32));
                _oDbTypeToTypeMap.Add(DbType.Int64, typeof(Int64));
                _oDbTypeToTypeMap.Add(DbType.Object, typeof(Object));
                _oDbTypeToTypeMap.Add(DbType.SByte, typeof(SByte));
                _oDbTypeToTypeMap.Add(DbType.Single, typeof(Single));
                _oDbTypeToTypeMap.Add(DbType.UInt16, typeof(UInt16));
                _oDbTypeToTypeMap.Add(DbType.UInt32, typeof(UInt32));
                _oDbTypeToTypeMap.Add(DbType.UInt64, typeof(UInt64));
            }
        }

        /// <summary>
        /// Initialize the collection mapping Type to DbType.
        /// </summary>
        private static void InitTypeToDbTypeMap()
        {
            // Reverse lookups give one DbType per CLR type: String always yields DbType.String,
            // never an Ansi or fixed-length variant, and Decimal yields Decimal rather than
            // Currency.
            lock (_oTypeToDbTypeMap.SyncRoot)
            {
                if (_oTypeToDbTypeMap.Count > 0)
                {
                    return;
                }

                _oTypeToDbTypeMap.Add(typeof(String), DbType.String);
                _oTypeToDbTypeMap.Add(typeof(Byte[]), DbType.Binary);
                _oTypeToDbTypeMap.Add(typeof(Boolean), DbType.Boolean);
                _oTypeToDbTypeMap.Add(typeof(Byte), DbType.Byte);
                _oTypeToDbTypeMap.Add(typeof(Decimal), DbType.Decimal);
                _oTypeToDbTypeMap.Add(typeof(DateTime), DbType.DateTime);
                _oTypeToDbTypeMap.Add(typeof(TimeSpan), DbType.Time);
                _oTypeToDbTypeMap.Add(typeof(Double), DbType.Double);
                _oTypeToDbTypeMap.Add(typeof(Guid), DbType.Guid);
                _oTypeToDbTypeMap.Add(typeof(Int16), DbType.Int16);
                _oTypeToDbTypeMap.Add(typeof(Int32), DbType.Int32);
                _oTypeToDbTypeMap.Add(typeof(Int64), DbType.Int64);
                _oTypeToDbTypeMap.Add(typeof(Object), DbType.Object);
                _oTypeToDbTypeMap.Add(typeof(SByte), DbType.SByte);
                _oTypeToDbTypeMap.Add(typeof(Single), DbType.Single);
                _oTypeToDbTypeMap.Add(typeof(UInt16), DbType.UInt16);
                _oTypeToDbTypeMap.Add(typeof(UInt32), DbType.UInt32);
                _oTypeToDbTypeMap.Add(typeof(UInt64), DbType.UInt64);

                // A DBNull value is treated as a string column, so callers passing value.GetType()
                // on a null cell get DbType.String rather than a lookup failure.
                _oTypeToDbTypeMap.Add(typeof(DBNull), DbType.String);

                // The DbType for DbKey comes from the DbKey.DbType member, so this entry follows
                // whatever that member holds when the map is first filled.
                _oTypeToDbTypeMap.Add(typeof(DbKey), DbKey.DbType);
            }
        }

        /// <summary>
        /// Initialize the collection mapping DbTypeIndex to DbType.
        /// </summary>
        private static void InitDbTypeIndexToDbTypeMap()
        {
            // Keys are the numeric type codes received from callers; codes not listed here, such
            // as 8, 10 or 12, are absent and take the lookup-failure path in
            // DbTypeFromDbTypeIndex.
            lock (_oDbTypeIndexToDbTypeMap.SyncRoot)
            {
                if (_oDbTypeIndexToDbTypeMap.Count > 0)
                {
                    return;
                }

                _oDbTypeIndexToDbTypeMap.Add(2, DbType.Int16);
                _oDbTypeIndexToDbTypeMap.Add(3, DbType.Int32);
                _oDbTypeIndexToDbTypeMap.Add(4, DbType.Single);
                _oDbTypeIndexToDbTypeMap.Add(5, DbType.Double);
                _oDbTypeIndexToDbTypeMap.Add(6, DbType.Currency);
                _oDbTypeIndexToDbTypeMap.Add(7, DbType.Date);
                // Codes 9 and 13 both map to Object, and 14 and 131 both map to Decimal, so this
                // table cannot be reversed one-to-one.
                _oDbTypeIndexToDbTypeMap.Add(9, DbType.Object);
                _oDbTypeIndexToDbTypeMap.Add(11, DbType.Boolean);
                _oDbTypeIndexToDbTypeMap.Add(13, DbType.Object);
                _oDbTypeIndexToDbTypeMap.Add(14, DbType.Decimal);
                _oDbTypeIndexToDbTypeMap.Add(16, DbType.SByte);
                _oDbTypeIndexToDbTypeMap.Add(17, DbType.Byte);
                _oDbTypeIndexToDbTypeMap.Add(18, DbType.UInt16);
                _oDbTypeIndexToDbTypeMap.Add(19, DbType.UInt32);
                _oDbTypeIndexToDbTypeMap.Add(20, DbType.Int64);
                _oDbTypeIndexToDbTypeMap.Add(21, DbType.UInt64);
                _oDbTypeIndexToDbTypeMap.Add(72, DbType.Guid);
                _oDbTypeIndexToDbTypeMap.Add(128, DbType.Binary);
                _oDbTypeIndexToDbTypeMap.Add(129, DbType.AnsiString);
                _oDbTypeIndexToDbTypeMap.Add(130, DbType.String);
                _oDbTypeIndexToDbTypeMap.Add(131, DbType.Decimal);
                _oDbTypeIndexToDbTypeMap.Add(133, DbType.Date);
                _oDbTypeIndexToDbTypeMap.Add(134, DbType.Time);
                _oDbTypeIndexToDbTypeMap.Add(135, DbType.DateTime);
                _oDbTypeIndexToDbTypeMap.Add(139, DbType.VarNumeric);
            }
        }

        /// <summary>
        /// Initialize the collection mapping DbType to default values.
        /// </summary>
        private static void InitDbTypeToDefaultValueMap()
        {
            lock (_oDbTypeToDefaultValueMap.SyncRoot)
            {
                if (_oDbTypeToDefaultValueMap.Count > 0)
                {
                    return;
                }

                // Binary, Guid and Object have no entry in this map, so DefaultValueFromDbType
                // returns null for them.
                String   strDefaultValue      = String.Empty;
                Decimal  decDefaultValue      = 0;
                // Date and DateTime default to DbDateTime.Null, which is DateTime.MinValue, so a
                // default date is indistinguishable from the minimum date in the minimum-value
                // map.
                DateTime dtDefaultDateValue   = DbDateTime.Null;

                _oDbTypeToDefaultValueMap.Add(DbType.AnsiString, strDefaultValue);
                _oDbTypeToDefaultValueMap.Add(DbType.AnsiStringFixedLength, strDefaultValue);
                _oDbTypeToDefaultValueMap.Add(DbType.String, strDefaultValue);
                _oDbTypeToDefaultValueMap.Add(DbType.StringFixedLength, strDefaultValue);
                _oDbTypeToDefaultValueMap.Add(DbType.Boolean, false);
                _oDbTypeToDefaultValueMap.Add(DbType.Byte, (Byte) 0);
                _oDbTypeToDefaultValueMap.Add(DbType.Currency, decDefaultValue);
                _oDbTypeToDefaultValueMap.Add(DbType.Date, dtDefaultDateValue);
                _oDbTypeToDefaultValueMap.Add(DbType.DateTime, dtDefaultDateValue);
                _oDbTypeToDefaultValueMap.Add(DbType.Time, TimeSpan.Zero);
                _oDbTypeToDefaultValueMap.Add(DbType.Decimal, decDefaultValue);
                _oDbTypeToDefaultValueMap.Add(DbType.Double, (Double) 0);
                _oDbTypeToDefaultValueMap.Add(DbType.Int16, (Int16) 0);
                _oDbTypeToDefaultValueMap.Add(DbType.Int32, (Int32) 0);
                _oDbTypeToDefaultValueMap.Add(DbType.Int64, (Int64) 0);
                _oDbTypeToDefaultValueMap.Add(DbType.SByte, (SByte) 0);
                _oDbTypeToDefaultValueMap.Add(DbType.Single, (Single) 0);
                _oDbTypeToDefaultValueMap.Add(DbType.UInt16, (UInt16) 0);
                _oDbTypeToDefaultValueMap.Add(DbType.UInt32, (UInt32) 0);
                _oDbTypeToDefaultValueMap.Add(DbType.UInt64, (UInt64) 0);
            }
        }

        /// <summary>
        /// Initialize the collection mapping DbType to minimum values.
        /// </summary>
        private static void InitDbTypeToMinimumValueMap()
        {
            lock (_oDbTypeToMinimumValueMap.SyncRoot)
            {
                if (_oDbTypeToMinimumValueMap.Count > 0)
                {
                    return;
                }

                // Like the other maps, this one is filled in place while the lock on its own
                // SyncRoot is held.
                // Null means the type has no numeric lower bound; callers must check for null
                // before comparing.
                _oDbTypeToMinimumValueMap.Add(DbType.AnsiString, null);
                _oDbTypeToMinimumValueMap.Add(DbType.AnsiStringFixedLength, null);
                _oDbTypeToMinimumValueMap.Add(DbType.String, null);
                _oDbTypeToMinimumValueMap.Add(DbType.StringFixedLength, null);
                _oDbTypeToMinimumValueMap.Add(DbType.Binary, null);
                // Boolean has false as its minimum and true as its maximum here.
                _oDbTypeToMinimumValueMap.Add(DbType.Boolean, false);
                _oDbTypeToMinimumValueMap.Add(DbType.Byte, (Byte) 0);
                // Currency shares Decimal's full range; no narrower money range is applied.
                _oDbTypeToMinimumValueMap.Add(DbType.Currency, Decimal.MinValue);
                _oDbTypeToMinimumValueMap.Add(DbType.Date, DateTime.MinValue);
                _oDbTypeToMinimumValueMap.Add(DbType.DateTime, DateTime.MinValue);
                _oDbTypeToMinimumValueMap.Add(DbType.Time, TimeSpan.MinValue);
                _oDbTypeToMinimumValueMap.Add(DbType.Decimal, Decimal.MinValue);
                // Double.MinValue and Single.MinValue are the most negative finite values, not the
                // smallest positive ones.
                _oDbTypeToMinimumValueMap.Add(DbType.Double, Double.MinValue);
                _oDbTypeToMinimumValueMap.Add(DbType.Guid, null);
                _oDbTypeToMinimumValueMap.Add(DbType.Int16, Int16.MinValue);
                _oDbTypeToMinimumValueMap.Add(DbType.Int32, Int32.MinValue);
                _oDbTypeToMinimumValueMap.Add(DbType.Int64, Int64.MinValue);
                _oDbTypeToMinimumValueMap.Add(DbType.Object, null);
                _oDbTypeToMinimumValueMap.Add(DbType.SByte, SByte.MinValue);
                _oDbTypeToMinimumValueMap.Add(DbType.Single, Single.MinValue);
                _oDbTypeToMinimumValueMap.Add(DbType.UInt16, UInt16.MinValue);
                _oDbTypeToMinimumValueMap.Add(DbType.UInt32, UInt32.MinValue);
                _oDbTypeToMinimumValueMap.Add(DbType.UInt64, UInt64.MinValue);
            }
        }

        /// <summary>
        /// Initialize the collection mapping DbType to maximum values.
        /// </summary>
        private static void InitDbTypeToMaximumValueMap()
        {
            lock (_oDbTypeToMaximumValueMap.SyncRoot)
            {
                if (_oDbTypeToMaximumValueMap.Count > 0)
                {
                    return;
                }

                // The same pattern as the minimum map: the table is filled in place while its
                // own lock is held.
                _oDbTypeToMaximumValueMap.Add(DbType.AnsiString, null);
                _oDbTypeToMaximumValueMap.Add(DbType.AnsiStringFixedLength, null);
                _oDbTypeToMaximumValueMap.Add(DbType.String, null);
                _oDbTypeToMaximumValueMap.Add(DbType.StringFixedLength, null);
                _oDbTypeToMaximumValueMap.Add(DbType.Binary, null);
                // Maximum for Boolean is true, so a range check on a Boolean accepts both
                // values.
                _oDbTypeToMaximumValueMap.Add(DbType.Boolean, true);
                _oDbTypeToMaximumValueMap.Add(DbType.Byte, Byte.MaxValue);
                _oDbTypeToMaximumValueMap.Add(DbType.Currency, Decimal.MaxValue);
                _oDbTypeToMaximumValueMap.Add(DbType.Date, DateTime.MaxValue);
                _oDbTypeToMaximumValueMap.Add(DbType.DateTime, DateTime.MaxValue);
                _oDbTypeToMaximumValueMap.Add(DbType.Time, TimeSpan.MaxValue);
                _oDbTypeToMaximumValueMap.Add(DbType.Decimal, Decimal.MaxValue);
                _oDbTypeToMaximumValueMap.Add(DbType.Double, Double.MaxValue);
                _oDbTypeToMaximumValueMap.Add(DbType.Guid, null);
                _oDbTypeToMaximumValueMap.Add(DbType.Int16, Int16.MaxValue);
                _oDbTypeToMaximumValueMap.Add(DbType.Int32, Int32.MaxValue);
                _oDbTypeToMaximumValueMap.Add(DbType.Int64, Int64.MaxValue);
                _oDbTypeToMaximumValueMap.Add(DbType.Object, null);
                _oDbTypeToMaximumValueMap.Add(DbType.SByte, SByte.MaxValue);
                _oDbTypeToMaximumValueMap.Add(DbType.Single, Single.MaxValue);
                _oDbTypeToMaximumValueMap.Add(DbType.UInt16, UInt16.MaxValue);
                _oDbTypeToMaximumValueMap.Add(DbType.UInt32, UInt32.MaxValue);
                _oDbTypeToMaximumValueMap.Add(DbType.UInt64, UInt64.MaxValue);
            }
        }

        #endregion

        #region  Public Methods 
        /// <summary>
        /// Convert a DbType to a Type.
        /// </summary>
        /// <param name="dbType">The DbType to convert.</param>
        /// <returns>Type equivalent to DbType</returns>
        public static Type TypeFromDbType(DbType dbType)
        {
            Type typeFromDbType;
            try
            {
                InitDbTypeToTypeMap();
                lock (_oDbTypeToTypeMap.SyncRoot)
                {
                    // Hashtable returns null for a missing key instead of throwing, so an unmapped
                    // DbType such as VarNumeric returns null and does not reach the catch block.
                    typeFromDbType = (Type) _oDbTypeToTypeMap[dbType];
                }
                return typeFromDbType;
            }
            catch(Exception exc)
            {
                // The return after this call only satisfies the compiler; the value is used only
                // if ThrowInvalidArgumentException returns.
                ExceptionManager.ThrowInvalidArgumentException(Resources.GetString("ErrUnsupportedDbType", dbType.ToString()), exc);   // ExceptionManager throws an exception and we presumably don't execute this line of code
                return null;
            }
        }

        /// <summary>
        /// Convert a Type to a DbType.
        /// </summary>
        /// <param name="type">The Type to convert.</param>
        /// <returns>DbType equivalent to Type</returns>
        public static DbType DbTypeFromType(Type type)
        {
            DbType dbTypeFromType;
            try
            {
                InitTypeToDbTypeMap();
                lock (_oTypeToDbTypeMap.SyncRoot)
                {
                    // A missing key yields null, and unboxing null to DbType throws
                    // NullReferenceException, so unmapped types do reach the catch. A null type
                    // also throws here, from the Hashtable lookup, and then again inside the catch
                    // when type.Name is read.
                    dbTypeFromType = (DbType) _oTypeToDbTypeMap[type];
                }
                return dbTypeFromType;
            }
            catch(Exception exc)
            {
                ExceptionManager.ThrowInvalidArgumentException(Resources.GetString("ErrUnsupportedDbType", type.Name), exc);   // ExceptionManager throws an exception and we presumably don't execute this line of code
                return DbType.String;
            }
        }

        /// <summary>
        /// Convert a DbTypeIndex to a DbType.
        /// </summary>
        /// <param name="dbTypeIndex">The DbTypeIndex to convert.</param>
        /// <returns>DbType equivalent to DbTypeIndex</returns>
        public static DbType DbTypeFromDbTypeIndex(int dbTypeIndex)
        {
            DbType dbTypeFromDbTypeIndex;
            try
            {
                InitDbTypeIndexToDbTypeMap();
                lock (_oDbTypeIndexToDbTypeMap.SyncRoot)
                {
                    // As with DbTypeFromType, an unknown code unboxes null and throws, so the
                    // catch turns it into an invalid-argument error naming the code.
                    dbTypeFromDbTypeIndex = (DbType) _oDbTypeIndexToDbTypeMap[dbTypeIndex];
                }
                return dbTypeFromDbTypeIndex;
            }
            catch(Exception exc)
            {
                ExceptionManager.ThrowInvalidArgumentException(Resources.GetString("ErrUnsupportedDbType", dbTypeIndex.ToString()), exc);   // ExceptionManager throws an exception and we presumably don't execute this line of code
                return DbType.Object;
            }
        }
        /// <summary>
        /// Determine the default value for a DbType
        /// </summary>
        /// <param name="dbType">The DbType of interest.</param>
        /// <returns>Default value</returns>
        public static object DefaultValueFromDbType(DbType dbType)
        {
            object oDefaultValue;
            try
            {
                InitDbTypeToDefaultValueMap();
                lock (_oDbTypeToDefaultValueMap.SyncRoot)
                {
                    // A missing key returns null without an exception, so Binary, Guid and Object
                    // quietly yield null.
                    oDefaultValue = _oDbTypeToDefaultValueMap[dbType];
                }
                return oDefaultValue;
            }
            catch(Exception exc)
            {
                ExceptionManager.ThrowInvalidArgumentException(Resources.GetString("ErrUnsupportedDbType", dbType.ToString()), exc);   // ExceptionManager throws an exception and we presumably don't execute this line of code
                return null;
            }
        }

        /// <summary>
        /// Determine the minimum value for a DbType
        /// </summary>
        /// <param name="dbType">The DbType of interest.</param>
        /// <returns>Minimum value</returns>
        public static object MinimumValueFromDbType(DbType dbType)
        {
            object oMinValue;
            try
            {
                InitDbTypeToMinimumValueMap();
                lock (_oDbTypeToMinimumValueMap.SyncRoot)
                {
                    oMinValue = _oDbTypeToMinimumValueMap[dbType];
                }
                return oMinValue;
            }
            catch(Exception exc)
            {
                ExceptionManager.ThrowInvalidArgumentException(Resources.GetString("ErrUnsupportedDbType", dbType.ToString()), exc);   // ExceptionManager throws an exception and we presumably don't execute this line of code
                return null;
            }
        }

        /// <summary>
        /// Determine the maximum value for a DbType
        /// </summary>
        /// <param name="dbType">The DbType of interest.</param>
        /// <returns>Maximum value</returns>
        public static object MaximumValueFromDbType(DbType dbType)
        {
            object oMaxValue;
            try
            {
                InitDbTypeToMaximumValueMap();
                lock (_oDbTypeToMaximumValueMap.SyncRoot)
                {
                    oMaxValue = _oDbTypeToMaximumValueMap[dbType];
                }
                return oMaxValue;
            }
            catch(Exception exc)
            {
                ExceptionManager.ThrowInvalidArgumentException(Resources.GetString("ErrUnsupportedDbType", dbType.ToString()), exc);   // ExceptionManager throws an exception and we presumably don't execute this line of code
                return null;
            }
        }

        /// <summary>
        /// Is DbType a Decimal?
        /// </summary>
        /// <param name="dbType">The DbType of interest.</param>
        /// <returns>Boolean</returns>
        public static bool IsDecimal(DbType dbType)
        {
            // Double and Single count as decimal here, so this means "has a fractional part", not
            // only the Decimal type.
            if (dbType==DbType.Currency || dbType==DbType.Decimal || dbType==DbType.Double || dbType==DbType.Single)
                return true;
            return false;
        }

        /// <summary>
        /// Is DbType an integer?
        /// </summary>
        /// <param name="dbType">The DbType of interest.</param>
        /// <returns>Boolean</returns>
        public static bool IsInteger(DbType dbType)
        {
            // Byte and SByte are not treated as integers by this test or by IsNumeric.
            if (dbType==DbType.Int16 || dbType==DbType.Int32 || dbType==DbType.Int64)
                return true;
            // The unsigned types are folded in here, so IsInteger is true for UInt16, UInt32 and
            // UInt64 as well.
            return IsUnsignedInteger(dbType);
        }
        /// <summary>
        /// Is DbType an unsigned integer?
        /// </summary>
        /// <param name="dbType">The DbType of interest.</param>
        /// <returns>Boolean</returns>
        public static bool IsUnsignedInteger(DbType dbType)
        {
            if (dbType==DbType.UInt16 || dbType==DbType.UInt32 || dbType==DbType.UInt64)
                return true;
            return false;
        }
        /// <summary>
        /// Is DbType numeric?
        /// </summary>
        /// <param name="dbType">The DbType of interest.</param>
        /// <returns>Boolean</returns>
        public static bool IsNumeric(DbType dbType)
        {
            // IsUnsignedInteger is already covered by IsInteger; the extra term does not change
            // the result.
            return IsDecimal(dbType) || IsInteger(dbType) || IsUnsignedInteger(dbType);
        }

        /// <summary>
        /// Is DbType a string?
        /// </summary>
        /// <param name="dbType">The DbType of interest.</param>
        /// <returns>Boolean</returns>
        public static bool IsString(DbType dbType)
        {
            if (dbType==DbType.AnsiString || dbType==DbType.String || dbType==DbType.AnsiStringFixedLength || dbType==DbType.StringFixedLength)
                return true;
            return false;
        }
        /// <summary>
        /// Is DbType a date?
        /// </summary>
        /// <param name="dbType">The DbType of interest.</param>
        /// <returns>Boolean</returns>
        public static bool IsDate(DbType dbType)
        {
            // Time counts as a date, so date handling also applies to time-only columns.
            if (dbType==DbType.Date || dbType==DbType.DateTime || dbType==DbType.Time)
                return true;
            return false;
        }

        /// <summary>
        /// Escape single quotes for a single-quoted SQL literal.
        /// </summary>
        /// <param name="text">The text to be escaped.</param>
        /// <returns>Escaped text.</returns>
        public static String EscapeSql(String text)
        {
            // Each single quote is doubled: O'Brien becomes O''Brien; double quotes stay as they
            // are. A null text throws NullReferenceException.
            text = text.Replace("'", "''");
            return text;
        }
        #endregion

        #region  Private Static Data Members 
        /// <summary>
        /// Maps DbType to Type.
        /// </summary>
        private static Hashtable _oDbTypeToTypeMap             = new Hashtable();
        /// <summary>
        /// Maps Type to DbType.
        /// </summary>
        private static Hashtable _oTypeToDbTypeMap             = new Hashtable();
        /// <summary>
        /// Maps DbTypeIndex to DbType.
        /// </summary>
        private static Hashtable _oDbTypeIndexToDbTypeMap      = new Hashtable();
        /// <summary>
        /// Maps DbType to a default value.
        /// </summary>
        private static Hashtable _oDbTypeToDefaultValueMap     = new Hashtable();
        /// <summary>
        /// Maps DbType to a minimum value.
        /// </summary>
        private static Hashtable _oDbTypeToMinimumValueMap     = new Hashtable();
        /// <summary>
        /// Maps DbType to a maximum value.
        /// </summary>
        private static Hashtable _oDbTypeToMaximumValueMap     = new Hashtable();
        #endregion

    }
}
