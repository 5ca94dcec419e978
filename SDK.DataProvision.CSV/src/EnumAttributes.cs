/*
 * Provides the CsvHelper type converters that CSVFieldMap attaches to fields, plus the exceptions
 * the file processor raises when a header, record or footer can't be read. The converters handle
 * booleans with custom text, enums mapped through an EnumMap, and dates in a fixed format. Each
 * derives from one base that reduces CsvHelper's converter interface to a pair of text-to-value
 * and value-to-text methods.
 */
using System;
using SDK.DataProvision.Interfaces;

namespace SDK.DataProvision.CSV
{
    public sealed class BooleanMap
    {
        /// <summary>
        /// Holds the two strings a BoolStringConverter writes and accepts when reading.
        /// </summary>
        public BooleanMap(string trueString, string falseString)
        {
            True = trueString;
            False = falseString;
        }

        public string True { get; private set; }
        public string False { get; private set; }
    }

    internal abstract class BaseStringConverter : CsvHelper.TypeConversion.ITypeConverter
    {
        public abstract object ConvertFromString(CsvHelper.TypeConversion.TypeConverterOptions options, string text);
        public abstract string ConvertToString(CsvHelper.TypeConversion.TypeConverterOptions options, object value);

        /// <summary>
        /// Only the field's converter options are passed on; the row is not.
        /// </summary>
        public object ConvertFromString(string text, CsvHelper.IReaderRow row, CsvHelper.Configuration.MemberMapData memberMapData)
        {
            return ConvertFromString(memberMapData.TypeConverterOptions, text);
        }

        public string ConvertToString(object value, CsvHelper.IWriterRow row, CsvHelper.Configuration.MemberMapData memberMapData)
        {
            // CsvHelper leaves out a field whose text is null, which would shift the columns after
            // it; such a field is written empty.
            return ConvertToString(memberMapData.TypeConverterOptions, value) ?? string.Empty;
        }

        /// <summary>
        /// Conversion is only between a field value and string.
        /// </summary>
        public bool CanConvertFrom(Type type)
        {
            return type == typeof (string);
        }

        public bool CanConvertTo(Type type)
        {
            return type == typeof (string);
        }
    }

    internal class DateStringConverter : BaseStringConverter
    {
        /// <summary>
        /// Format is used both for parsing and for writing.
        /// </summary>
        public DateStringConverter(string format)
        {
            Format = format;
        }

        public string Format { get; private set; }

        public override object ConvertFromString(CsvHelper.TypeConversion.TypeConverterOptions options, string text)
        {
            // Empty text reads as null rather than failing to parse.
            if (string.IsNullOrEmpty(text))
            {
                return null;
            }

            // The text must match Format exactly under the invariant culture, or ParseExact throws
            // a FormatException.
            return DateTime.ParseExact(text, Format, global::System.Globalization.CultureInfo.InvariantCulture);
        }

        public override string ConvertToString(CsvHelper.TypeConversion.TypeConverterOptions options, object value)
        {
            if (value == null)
            {
                return null;
            }

            if ((value is DateTime) == false)
            {
                throw new InvalidCastException("Attempting to convert non-DateTime type to string");
            }

            // Writing uses the invariant culture, matching reading above.
            return ((DateTime) value).ToString(Format, global::System.Globalization.CultureInfo.InvariantCulture);
        }
    }

    internal class EnumStringConverter<T> : BaseStringConverter where T : struct
    {
        private readonly EnumMap<T> _map;
        private readonly T _defaultValue;
        /// <summary>
        /// True only when the constructor that takes a default value was used.
        /// </summary>
        private bool UseDefaultValue { get; set; }

        public EnumStringConverter(EnumMap<T> map, T defaultValue)
        {
            _map = map;
            _defaultValue = defaultValue;
            UseDefaultValue = true;
        }

        public EnumStringConverter(EnumMap<T> map)
        {
            _map = map;
            UseDefaultValue = false;
        }

        public override object ConvertFromString(CsvHelper.TypeConversion.TypeConverterOptions options, string text)
        {
            // Unknown text falls back to the default only when one was given. Otherwise FromValue
            // finds no match and throws.
            if (!_map.ContainsValue(text) && UseDefaultValue)
            {
                return _defaultValue;
            }

            return _map.FromValue(text);
        }

        /// <summary>
        /// A null value, or one absent from the map, is written as an empty field.
        /// </summary>
        public override string ConvertToString(CsvHelper.TypeConversion.TypeConverterOptions options, object value)
        {
            if (value == null)
            {
                return string.Empty;
            }

            if (_map.ContainsKey((T) value))
            {
                return _map[(T) value];
            }

            return string.Empty;
        }
    }

    /// <summary>
    /// Footer errors carry row index -1 and header errors carry 0, so a handler can tell them apart
    /// from record rows.
    /// </summary>
    public class ReadFooterException : ReadException
    {
        internal ReadFooterException(string filePath, string[] record, Exception innerException = null) : base(filePath, -1, record, innerException)
        {

        }
    }

    public class ReadHeaderException : ReadException
    {
        internal ReadHeaderException(string filePath, string[] record, Exception innerException = null) : base(filePath, 0, record, innerException)
        {

        }
    }

    public class ReadRecordException : ReadException
    {
        /// <summary>
        /// Record errors carry CsvHelper's row number, as read at the failing line.
        /// </summary>
        internal ReadRecordException(string filePath, int rowIndex, string[] record, Exception innerException = null) : base(filePath, rowIndex, record, innerException)
        {
        }
    }

    public abstract class ReadException : Exception
    {
        /// <summary>
        /// The message is empty; the cause is in the inner exception, with the path, row index and
        /// raw fields kept alongside it.
        /// </summary>
        internal ReadException(string filePath, int rowIndex, string[] record, Exception innerException) : base(string.Empty, innerException)
        {
            FilePath = filePath;
            RowIndex = rowIndex;
            Record = record;
        }

        public string FilePath { get; private set; }
        public int RowIndex { get; private set; }
        public string[] Record { get; private set; }
    }

    internal class BoolStringConverter : BaseStringConverter
    {
        private readonly BooleanMap _map;

        public BoolStringConverter(BooleanMap map)
        {
            _map = map;
        }

        public override object ConvertFromString(CsvHelper.TypeConversion.TypeConverterOptions options, string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return null;
            }

            // Matching ignores case under the invariant culture, and True is checked first. For
            // example, with BooleanMap("Y", "N"), "y" reads as true, "n" as false, and "maybe"
            // throws a FormatException.
            if (_map.True.Equals(text, StringComparison.InvariantCultureIgnoreCase))
            {
                return true;
            }

            if (_map.False.Equals(text, StringComparison.InvariantCultureIgnoreCase))
            {
                return false;
            }

            throw new FormatException("Attempting to convert an unrecognised string value: "
                                      + text
                                      + " to boolean. Valid values are "
                                      + _map.True
                                      + " and " + _map.False);
        }

        public override string ConvertToString(CsvHelper.TypeConversion.TypeConverterOptions options, object value)
        {
            // Null becomes null here and empty text in the base class; any non-bool value throws.
            if (value == null)
            {
                return null;
            }

            if ((value is bool) == false)
            {
                throw new InvalidCastException("Attempting to convert non-boolean type to string");
            }

            if ((bool) value)
            {
                return _map.True;
            }

            return _map.False;
        }
    }
}
