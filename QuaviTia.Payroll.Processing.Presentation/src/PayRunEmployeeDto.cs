/*
 * Carries a pay-run employee's identity, personal details, NI number and category, employment
 * dates, payment frequency and status flags to the presentation layer, as the list item type the
 * controller returns.
 */
using System;
using AutoMapper;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Processing.Domain;

namespace QuaviTia.Payroll.Processing.Presentation
{
    /// <summary>
    /// AutoMapper's AutoMap attribute declares a map from PayRunEmployee to this DTO, and
    /// ReverseMap adds the map back, with members matched by name.
    /// </summary>
    [AutoMap(typeof(PayRunEmployee), ReverseMap = true)]
    public class PayRunEmployeeDto
    {
        public virtual Guid Id { get; set; }
        public virtual int Reference { get; set; }
        public virtual string WorksNumber { get; set; }
        public virtual String Title { get; set; }
        public virtual string Forename { get; set; }
        public virtual string Initials { get; set; }
        public virtual String Surname { get; set; }
        public virtual DateTime? DateOfBirth { get; set; }
        public virtual String NiNumber { get; set; }
        public virtual NiCategory NiCategory { get; set; }
        public virtual DateTime? LastUpdated { get; set; }
        public virtual DateTime? StartDate { get; set; }
        public virtual DateTime? EndDate { get; set; }
        public virtual EmployeePaymentPeriod PaymentFrequency { get; set; }
        public virtual bool IsOnHold { get; set; }
        public virtual int? Sensitivity { get; set; }
        public virtual bool? Upload { get; set; }
    }
}
