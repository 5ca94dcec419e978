/*
 * Wraps a 64-bit database key in a reference type where zero means "no key". It converts
 * implicitly to and from long and numeric strings. Equality compares the underlying value, so a
 * key can be compared with a DbKey, a long, or any value Convert can turn into a long.
 * IConvertible and IComparable let framework code and sorting treat the key as an Int64. Instances
 * are never changed after construction, and the arithmetic operators return new keys.
 */
using System;
using System.Data;
using BelneLor.Common.Exceptions;
namespace BelneLor.Common.Data
{
    public class DbKey : System.IConvertible, System.IComparable
    {
        /// <summary>
        /// Holds the key value itself; zero is reserved as the null key tested by IsNull.
        /// </summary>
        private long _iValue;
        /// <summary>
        /// Shared null key: IsNull is true for it, and it is equal to any other key holding zero.
        /// </summary>
        public static readonly DbKey Null = new DbKey(0);
        public DbKey()
            : this(0)
        {
        }

        public DbKey(long value)
        {
            _iValue = value;
        }

        public DbKey(int value)
        {
            _iValue = value;
        }
        public override string ToString()
        {
            return _iValue.ToString();
        }

        public static implicit operator DbKey(long value)
        {
            return new DbKey(value);
        }

        /// <summary>
        /// Convert.ToInt64 parses the text, so "42" becomes key 42 and non-numeric text throws
        /// rather than yielding a null key.
        /// </summary>
        public static implicit operator DbKey(string value)
        {
            return new DbKey(Convert.ToInt64(value));
        }

        public static implicit operator long(DbKey value)
        {
            return value._iValue;
        }

        public static DbType DbType
        {
            get { return DbType.Int64; }
        }

        public static Type Type
        {
            get { return typeof(long); }
        }

        public bool IsNull
        {
            get { return _iValue == 0; }
        }

        /// <summary>
        /// Builds a new key rather than changing the operand, so other references to the old key
        /// keep their value.
        /// </summary>
        public static DbKey operator ++(DbKey value)
        {
            return new DbKey(value._iValue + 1);
        }

        public static DbKey operator +(DbKey value, long amount)
        {
            return new DbKey(value._iValue + amount);
        }

        /// <summary>
        /// Casting to object avoids calling this operator again for the null checks; a null on only
        /// one side reaches Equals(null), which returns false.
        /// </summary>
        public static bool operator ==(DbKey left, DbKey right)
        {
            if ((object)left == null && (object)right == null)
                return true;
            if ((object)left != null)
                return left.Equals(right);

            return right.Equals(left);
        }

        public static bool operator !=(DbKey left, DbKey right)
        {
            return !(left == right);
        }

        public bool NotEquals(object obj)
        {
            return !Equals(obj);
        }

        /// <summary>
        /// Normalises obj to a long before comparing: a DbKey gives its value, a long is used as
        /// is, and other types go through Convert.ChangeType, so an int 5 equals key 5.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            if (obj.GetType().Equals(typeof(DbKey)))
                obj = ((DbKey)obj)._iValue;
            else if (!obj.GetType().Equals(DbKey.Type))
            {
                try
                {
                    // Conversion failures are reported as inequality, so Equals("abc") is false
                    // rather than throwing.
                    obj = Convert.ChangeType(obj, DbKey.Type);
                }
                catch (Exception)
                {
                    return false;
                }
            }

            return (long)obj == this._iValue;
        }

        public override int GetHashCode()
        {
            return _iValue.GetHashCode();
        }

        /// <summary>
        /// Treats both a missing reference and a zero-valued key as null.
        /// </summary>
        public static bool IsNullHelper(DbKey key)
        {
            return key == null || key.IsNull;
        }

        #region IConvertible implementation

        public System.TypeCode GetTypeCode()
        {
            return TypeCode.Int64;
        }

        /// <summary>
        /// Every IConvertible member forwards to the boxed long, so range limits are Int64's:
        /// ToByte on key 300 throws OverflowException.
        /// </summary>
        public UInt64 ToUInt64(IFormatProvider provider)
        {
            return GetValueAsIConvertible().ToUInt64(provider);
        }

        public SByte ToSByte(IFormatProvider provider)
        {
            return GetValueAsIConvertible().ToSByte(provider);
        }

        public Double ToDouble(IFormatProvider provider)
        {
            return GetValueAsIConvertible().ToDouble(provider);
        }

        public DateTime ToDateTime(IFormatProvider provider)
        {
            return GetValueAsIConvertible().ToDateTime(provider);
        }

        public Single ToSingle(IFormatProvider provider)
        {
            return GetValueAsIConvertible().ToSingle(provider);
        }

        public Boolean ToBoolean(IFormatProvider provider)
        {
            return GetValueAsIConvertible().ToBoolean(provider);
        }

        public Int32 ToInt32(IFormatProvider provider)
        {
            return GetValueAsIConvertible().ToInt32(provider);
        }

        public UInt16 ToUInt16(IFormatProvider provider)
        {
            return GetValueAsIConvertible().ToUInt16(provider);
        }

        public Int16 ToInt16(IFormatProvider provider)
        {
            return GetValueAsIConvertible().ToInt16(provider);
        }

        public String ToString(IFormatProvider provider)
        {
            return GetValueAsIConvertible().ToString(provider);
        }

        public Byte ToByte(IFormatProvider provider)
        {
            return GetValueAsIConvertible().ToByte(provider);
        }

        public Char ToChar(IFormatProvider provider)
        {
            return GetValueAsIConvertible().ToChar(provider);
        }

        public Int64 ToInt64(IFormatProvider provider)
        {
            return GetValueAsIConvertible().ToInt64(provider);
        }

        public Decimal ToDecimal(IFormatProvider provider)
        {
            return GetValueAsIConvertible().ToDecimal(provider);
        }

        public Object ToType(Type conversionType, IFormatProvider provider)
        {
            return GetValueAsIConvertible().ToType(conversionType, provider);
        }

        public UInt32 ToUInt32(IFormatProvider provider)
        {
            return GetValueAsIConvertible().ToUInt32(provider);
        }

        #endregion

        #region IComparable Members

        /// <summary>
        /// Accepts only DbKey or boxed long; a boxed int, a null or any other type goes to the
        /// invalid-cast path.
        /// </summary>
        int IComparable.CompareTo(object obj)
        {
            long otherValue = 0;
            if (obj is DbKey)
            {
                otherValue = ((DbKey)obj)._iValue;
            }
            else if (obj is long)
            {
                otherValue = (long)obj;
            }
            else
            {
                ExceptionManager.ThrowInvalidCastException(obj, typeof(DbKey));
            }

            return this._iValue.CompareTo(otherValue);
        }

        #endregion

        /// <summary>
        /// Boxes the long so the IConvertible members can reuse Int64's own implementation.
        /// </summary>
        private IConvertible GetValueAsIConvertible()
        {
            return this._iValue;
        }
    }
}
