/*
 * One mileage entry for a car, carrying the car's Reference, CarRegn and Instance plus MileageDate
 * and MileageInstance, with a link back to the car details object.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    [ExcludeFromCodeCoverage]
    public class SgtblEmployeeCarMileage
    {
        public int Reference { get; set; }
        public string CarRegn { get; set; }
        public short Instance { get; set; }
        public DateTime MileageDate { get; set; }
        public short MileageInstance { get; set; }
        public int NoOfMiles { get; set; }
        public string Narrative { get; set; }

        public virtual SgtblEmployeeCarDetails SgtblEmployeeCarDetails { get; set; }
    }
}
