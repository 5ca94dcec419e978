using System;

namespace ESSClient.Helpers
{
    /// <summary>
    /// An identifier the portal compares without regard to case (company, employment, payslip and
    /// P60 ids). The text is held in lower case, so two ids that differ only in case are equal and
    /// go out on the wire alike. Any string converts to it; null stays null.
    /// </summary>
    public class LowerCaseString : IEquatable<LowerCaseString>
    {
        private readonly string _value;

        public LowerCaseString(string value)
        {
            _value = value?.ToLowerInvariant();
        }

        public static implicit operator LowerCaseString(string value)
        {
            return value == null ? null : new LowerCaseString(value);
        }

        public override string ToString()
        {
            return _value;
        }

        public bool Equals(LowerCaseString other)
        {
            return !ReferenceEquals(other, null) && string.Equals(_value, other._value, StringComparison.Ordinal);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as LowerCaseString);
        }

        public override int GetHashCode()
        {
            return _value == null ? 0 : _value.GetHashCode();
        }

        public static bool operator ==(LowerCaseString left, LowerCaseString right)
        {
            return ReferenceEquals(left, null) ? ReferenceEquals(right, null) : left.Equals(right);
        }

        public static bool operator !=(LowerCaseString left, LowerCaseString right)
        {
            return !(left == right);
        }
    }
}
