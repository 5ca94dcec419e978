/*
 * Pairs a pay rate with its period and rounds the rate to four places when it is set, so 12.345678
 * is stored as 12.3457, while null stays null.
 */
using System;
using QuaviTia.Services.WebServices.Interfaces.Enums;

namespace QuaviTia.Services.WebServices.Interfaces.Dto
{
    public class EssRateOfPayDto
    {
        private double? _rateValue;

        public RatePeriodEnum RatePeriod { get; set; }
        public double? RateValue
        {
            get => _rateValue;
            set
            {
                _rateValue = value == null ? (double?)null : Math.Round(value.Value, 4);
            }
        }
    }
}
