/*
 * Lists a holiday date with a description and nullable flags for England, Wales, Scotland,
 * Northern Ireland and a Custom marker.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    [ExcludeFromCodeCoverage]
    public partial class SgtblNationalHoliday
    {
        public DateTime HolidayDate { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Each region flag is separate, so one date can apply to several regions.
        /// </summary>
        public bool? England { get; set; }
        public bool? Wales { get; set; }
        public bool? Scotland { get; set; }
        public bool? NorthernIreland { get; set; }
        public bool? Custom { get; set; }
    }
}
