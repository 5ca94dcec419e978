/*
 * Describes one car provided to an employee, keyed by Reference, CarRegn and Instance, and owns
 * its mileage entries, which repeat those three fields. Scalar fields are plain auto-properties
 * without checks. The constructor gives the mileage collection a starting value, so a new car can
 * take entries at once.
 */
using System.Collections.Generic;
using System;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    [ExcludeFromCodeCoverage]
    public class SgtblEmployeeCarDetails
    {
        public SgtblEmployeeCarDetails()
        {
            // With no Equals override on the mileage class, this HashSet treats two entries as the
            // same only when they are one instance.
            SgtblEmployeeCarMileage = new HashSet<SgtblEmployeeCarMileage>();
        }

        public int Reference { get; set; }
        public string CarRegn { get; set; }
        public short Instance { get; set; }
        public string CarModel { get; set; }
        public int? EngineCc { get; set; }
        public double? ListPrice { get; set; }
        public double? ClassicPrice { get; set; }
        public DateTime? FirstRegnDate { get; set; }
        public DateTime? FirstUsedDate { get; set; }
        public DateTime? LastUsedDate { get; set; }
        public short? ConcurrentNo { get; set; }
        public short? OverrideStatus { get; set; }
        public bool? ConcurrentFlag { get; set; }
        public bool? FirstCarFlag { get; set; }
        public bool? P46CarRequired { get; set; }
        public bool? IsCarEndDateSet { get; set; }
        public string TypeFuelOrPower { get; set; }
        public int? Co2Emissions { get; set; }
        /// <summary>
        /// NoAppCo2Emissions is a plain bool that defaults to false, while Co2Emissions and the
        /// other flags are nullable. A null flag compared with == true counts as false.
        /// </summary>
        public bool NoAppCo2Emissions { get; set; }
        public bool? ViewInP46CarMailbox { get; set; }
        public int? NumberOfSubmissions { get; set; }
        public bool? P46CarStatement1 { get; set; }
        public bool? P46CarStatement2 { get; set; }
        public bool? P46CarStatement3 { get; set; }
        public bool? P46CarStatement4 { get; set; }
        public bool? P46CarStatement5 { get; set; }
        public int? P46CarReplacedCarInstance { get; set; }
        public string P46CarReplacedCarMakeModel { get; set; }
        public int? P46CarReplacedCarEngineCc { get; set; }
        public int? PrivateUsePayFrequency { get; set; }
        public bool? EmployeeMadeGoodFuelCosts { get; set; }
        public string P46CarReplacedRegn { get; set; }
        public bool? ChangedFlag { get; set; }
        public double? CurrentYearCarBenefit { get; set; }
        public double? CurrentYearFuelBenefit { get; set; }
        public int? ZeroEmissionsMileage { get; set; }

        /// <summary>
        /// The reference navigation starts null until it is assigned or loaded.
        /// </summary>
        public virtual SgtblEmployeeDetails ReferenceNavigation { get; set; }
        public virtual ICollection<SgtblEmployeeCarMileage> SgtblEmployeeCarMileage { get; set; }
    }
}
