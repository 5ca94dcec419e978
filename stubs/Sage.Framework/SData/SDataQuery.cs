// Stand-in for the SData framework (package not served here): the "where" filter of an SData
// query, written in the SData filter syntax ("updated ge @2020-01-01T00:00:00Z@").
using System;
using System.Globalization;

namespace Sage.Framework.SData
{
    public interface ISDataQuery
    {
        /// <summary>
        /// The filter in SData syntax.
        /// </summary>
        string ToString();
    }

    public class SDataQuery : ISDataQuery
    {
        private readonly string _text;

        public SDataQuery(string text)
        {
            _text = text;
        }

        public static ISDataQuery Ge(string property, DateTime value)
        {
            return new SDataQuery(string.Format("{0} ge {1}", property, Literal(value)));
        }

        public static ISDataQuery And(ISDataQuery left, ISDataQuery right)
        {
            return new SDataQuery(string.Format("({0}) and ({1})", left, right));
        }

        public override string ToString()
        {
            return _text;
        }

        /// <summary>
        /// Dates are written between @ signs; a UTC date ends in Z.
        /// </summary>
        private static string Literal(DateTime value)
        {
            return "@" + value.ToString(value.Kind == DateTimeKind.Utc ? "yyyy-MM-ddTHH:mm:ss.fffZ" : "yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "@";
        }
    }
}
