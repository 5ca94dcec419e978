/*
 * Pairs a name with an arbitrary value and implements IConvertible by handing that value to
 * System.Convert. This lets the object itself be passed wherever a convertible value is expected.
 * Each conversion uses the supplied format provider and follows Convert's rules, including its
 * exceptions for values that cannot be converted.
 */
using System;

namespace BelneLor.Common.Collections {
    public class NamedValueObject : NamedObject, IConvertible {
        private object _oValue;

        public NamedValueObject() : this(DEFAULT_NAME) {
        }
        public NamedValueObject(string name) : this(name, null) {
        }
        public NamedValueObject(string name, object value) : base(name) {
            _oValue = value;
        }

        /// <summary>
        /// Stored as given, with no conversion or change notice; the IConvertible members read
        /// whatever is held here.
        /// </summary>
        public virtual object Value {
            get { return _oValue; }
            set { _oValue = value; }
        }

        #region Convertible Members

        /// <summary>
        /// Each conversion below delegates to the Convert method of the same name, so a held null
        /// gives that method's null result, such as 0 for the numeric methods.
        /// </summary>
        public ulong ToUInt64(IFormatProvider provider) {
            return Convert.ToUInt64(_oValue, provider);
        }
        public sbyte ToSByte(IFormatProvider provider) {
            return Convert.ToSByte(_oValue, provider);
        }
        public double ToDouble(IFormatProvider provider) {
            return Convert.ToDouble(_oValue, provider);
        }
        public DateTime ToDateTime(IFormatProvider provider) {
            return Convert.ToDateTime(_oValue, provider);
        }
        public float ToSingle(IFormatProvider provider) {
            return Convert.ToSingle(_oValue, provider);
        }
        public bool ToBoolean(IFormatProvider provider) {
            return Convert.ToBoolean(_oValue, provider);
        }
        /// <summary>
        /// Convert rounds a held floating value to the nearest integer: 3.7 gives 4, and a string
        /// such as "42" is parsed to 42 with the provider.
        /// </summary>
        public int ToInt32(IFormatProvider provider) {
            return Convert.ToInt32(_oValue, provider);
        }
        public ushort ToUInt16(IFormatProvider provider) {
            return Convert.ToUInt16(_oValue, provider);
        }
        public short ToInt16(IFormatProvider provider) {
            return Convert.ToInt16(_oValue, provider);
        }
        public string ToString(IFormatProvider provider) {
            return Convert.ToString(_oValue, provider);
        }
        public byte ToByte(IFormatProvider provider) {
            return Convert.ToByte(_oValue, provider);
        }
        public char ToChar(IFormatProvider provider) {
            return Convert.ToChar(_oValue, provider);
        }
        public long ToInt64(IFormatProvider provider) {
            return Convert.ToInt64(_oValue, provider);
        }
        /// <summary>
        /// Reports the held value's type code, so a caller that checks GetTypeCode treats this
        /// object as that type; a null value gives TypeCode.Empty.
        /// </summary>
        public TypeCode GetTypeCode() {
            return Convert.GetTypeCode(_oValue);
        }
        public decimal ToDecimal(IFormatProvider provider) {
            return Convert.ToDecimal(_oValue, provider);
        }
        /// <summary>
        /// Uses Convert.ChangeType, so the held value itself must be convertible to conversionType.
        /// </summary>
        public object ToType(Type conversionType, IFormatProvider provider) {
            return Convert.ChangeType(_oValue, conversionType, provider);
        }
        public uint ToUInt32(IFormatProvider provider) {
            return Convert.ToUInt32(_oValue, provider);
        }

        #endregion
    }
}
