/*
 * Records car and fuel benefit figures for one employee car in one tax year. Reference, CarRegn
 * and Instance carry the same kinds of values as the car details record, with EndOfTaxYear added.
 * No navigation property joins the two, so any link has to be made by comparing these fields.
 */
using System;

namespace QuaviTia.Payroll.Persistence.Models
{
    public class SgtblEmployeeCarBenefitDetails
    {
        public int Reference { get; set; }
        public string CarRegn { get; set; }
        public short Instance { get; set; }
        /// <summary>
        /// Unlike the nullable dates below, EndOfTaxYear is a non-nullable DateTime and defaults to
        /// DateTime.MinValue when it is never set.
        /// </summary>
        public DateTime EndOfTaxYear { get; set; }
        public double? Accessory { get; set; }
        public double? Capital { get; set; }
        public int? DaysCarAvailable { get; set; }
        public int? UnavailableDays { get; set; }
        public int? DaysCarInUse { get; set; }
        public double? CashForegoneCar { get; set; }
        public double? ReimbtCar { get; set; }
        public double? CarStandardCharge { get; set; }
        public double? CarRevisedCharge { get; set; }
        public double? CarClass1Ani { get; set; }
        /// <summary>
        /// The bool? flags hold null as a separate value from false, so a test such as PayrolledCar
        /// == true treats null the same as false.
        /// </summary>
        public bool? PayrolledCar { get; set; }
        public int? ActualMileage { get; set; }
        public bool? FuelCompanyProvdFlag { get; set; }
        public double? CashForegoneFuel { get; set; }
        public DateTime? FuelCompanyProvdDate { get; set; }
        public DateTime? DateFuelWithdrawn { get; set; }
        public bool? FuelReinstated { get; set; }
        public double? FuelStandardCharge { get; set; }
        public double? FuelRevisedCharge { get; set; }
        public double? FuelClass1Ani { get; set; }
        public int? UnavailableDaysFuel { get; set; }
        public double? ReimbtFuel { get; set; }
        public int? UnavailableDaysStart { get; set; }
        public int? UnavailableDaysEnd { get; set; }
    }
}
