/*
 * Json.NET date converter that reads and writes dates in a year-month-day format with no time
 * part.
 */
using Newtonsoft.Json.Converters;

namespace PensionProviders.DomainServices
{
    public class SimpleDateConverter : IsoDateTimeConverter
    {
        public SimpleDateConverter()
            : base()
        {
            this.DateTimeFormat = "yyyy-MM-dd";
        }
    }
}
