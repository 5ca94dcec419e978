using System;
using System.Globalization;
using CsvHelper.Configuration;
using CsvHelper.TypeConversion;

namespace SDK.DataProvision.CSV
{
    using System.Linq.Expressions;

    /// <summary>
    /// Fluent wrapper over one CsvHelper property map. Every call changes that same map and returns
    /// this, so calls can be chained.
    /// </summary>
    public sealed class CSVFieldMap
    {
        private readonly MemberMap _map;

        internal CSVFieldMap(MemberMap map)
        {
            _map = map;
        }

        /// <summary>
        /// Can be used to set a fluent column index e.g. .Index(1)
        /// </summary>
        /// <param name="index">Position in the header (first position is 0) if the file.</param>
        /// <returns></returns>
        public CSVFieldMap Index(int index)
        {
            _map.Index(index);
            return this;
        }

        /// <summary>
        /// Can be used to set a fluent column name e.g. .Name("Position")
        /// </summary>
        /// <param name="names">Names specified in the header of the file.</param>
        /// <returns></returns>
        public CSVFieldMap Name(params string[] names)
        {
            _map.Name(names);
            return this;
        }

        /// <summary>
        /// Can be used to set a fluent culture option
        /// </summary>
        /// <param name="cultureInfo">Culture info for localising options.</param>
        /// <returns></returns>
        public CSVFieldMap TypeConverterOption(CultureInfo cultureInfo)
        {
            _map.TypeConverterOption.CultureInfo(cultureInfo);
            return this;
        }

        /// <summary>
        /// Can be used to set a fluent datetime option
        /// </summary>
        /// <param name="dateTimeStyle">Gets or sets how a date is converted to or from a string.</param>
        /// <returns></returns>
        public CSVFieldMap TypeConverterOption(DateTimeStyles dateTimeStyle)
        {
            _map.TypeConverterOption.DateTimeStyles(dateTimeStyle);
            return this;
        }

        /// <summary>
        /// Can be used to set a fluent number option
        /// </summary>
        /// <param name="numberStyle">Gets or sets how a number is converted to or from.</param>
        /// <returns></returns>
        public CSVFieldMap TypeConverterOption(NumberStyles numberStyle)
        {
            _map.TypeConverterOption.NumberStyles(numberStyle);
            return this;
        }

        /// <summary>
        /// Can be used to set a fluent boolean option
        /// </summary>
        /// <param name="isTrue">True or false value.</param>
        /// <param name="booleanValues">Values to convert to or from a boolean.</param>
        /// <returns></returns>
        public CSVFieldMap TypeConverterOption(bool isTrue, params string[] booleanValues)
        {
            _map.TypeConverterOption.BooleanValues(isTrue, true, booleanValues);
            return this;
        }

        /// <summary>
        /// Can be used to set a fluent boolean option
        /// </summary>
        /// <param name="isTrue">True or false value.</param>
        /// <param name="clearValue">Clear any previous values first.</param>
        /// <param name="booleanValues">Values to convert to or from a boolean.</param>
        /// <returns></returns>
        public CSVFieldMap TypeConverterOption(bool isTrue, bool clearValue, params string[] booleanValues)
        {
            _map.TypeConverterOption.BooleanValues(isTrue, clearValue, booleanValues);
            return this;
        }

        /// <summary>
        /// Can be used to set a fluent boolean option alias
        /// </summary>
        /// <param name="booleanMap">Translation between .Net Boolean and string value used</param>       
        /// <returns></returns>
        public CSVFieldMap BooleanConverter(BooleanMap booleanMap)
        {
            // Installing a custom converter replaces any converter already set on the field, so
            // the last converter call wins.
            _map.TypeConverter(new BoolStringConverter(booleanMap));
            return this;
        }

        /// <summary>
        /// Without a default value, a cell whose text is not in the map fails the whole row when it
        /// is read.
        /// </summary>
        public CSVFieldMap EnumConverter<T>(EnumMap<T> enumMap) where T:struct
        {
            _map.TypeConverter(new EnumStringConverter<T>(enumMap));
            return this;
        }

        /// <summary>
        /// Text not found in the map reads as defaultValue instead of failing the row.
        /// </summary>
        public CSVFieldMap EnumConverter<T>(EnumMap<T> enumMap, T defaultValue) where T:struct
        {
            _map.TypeConverter(new EnumStringConverter<T>(enumMap, defaultValue));
            return this;
        }

        public CSVFieldMap DateConverter(string format)
        {
            // Reading needs an exact match to format; empty cells read as null.
            _map.TypeConverter(new DateStringConverter(format));
            return this;
        }
    }
}
