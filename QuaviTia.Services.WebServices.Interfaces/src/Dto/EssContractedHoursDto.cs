/*
 * Pairs a contracted-hours figure with its period, and rounds the figure to four places on
 * assignment, so every read returns the rounded value.
 */
using System;

namespace QuaviTia.Services.WebServices.Interfaces.Dto
{
    public class EssContractedHoursDto
    {
        private double? _hoursValue;

        public Enums.HoursPeriodEnum HoursPeriod { get; set; }
        public double? HoursValue
        {
            get => _hoursValue;
            set
            {
                _hoursValue = value.HasValue ? Math.Round(value.Value, 4) : ((double?)null);
            }
        }
    }
}
