/*
 * Carries one furloughed employee's identity, employment details, earnings and NI totals, plus the
 * earnings histories, extra payments and tax periods used in a claim. The copy constructor turns
 * any IFurloughEmployee into this concrete class, and the claim store writes that class as each
 * employee's document. When the store writes it, the nested histories, extra payments and tax
 * periods are converted in turn through their own concrete classes.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using QuaviTia.Payroll.JRS.Infrastructure.Interfaces;

namespace QuaviTia.Payroll.JRS.Infrastructure
{
    public class FurloughEmployee : IFurloughEmployee, IDTO
    {
        public FurloughEmployee() { }

        public FurloughEmployee(IFurloughEmployee e)
        {
            // Copies each property declared on IFurloughEmployee by reflection. The collections
            // and the dictionary are assigned by reference, so the copy shares them with the
            // source. A null source throws.
            foreach (PropertyInfo pi in typeof(IFurloughEmployee).GetProperties())
            {
                pi.SetValue(this, pi.GetValue(e));
            }
        }

        #region IFurloughEmployee Members

        public IClientIdentifier UID { get; set;}
        public IClientIdentifier Parent { get; set;}
        public ICollection<IPropertyValidator> Validators { get; set;}

        public int Reference { get; set;}
        public string PayrollId { get; set;}
        
        public string WorksNumber { get; set;}
        public string Forename { get; set;}
        public string Surname { get; set;}
        public DateTime? StartDate { get; set;}
        public DateTime? LeaveDate { get; set;}
        public string NiNumber { get; set;}
        public EmploymentTypes EmploymentType { get; set;}
        public EmployeePaymentPeriod PaymentPeriod { get; set;}
        public string DepartmentName { get; set;}
        public string CostCentreName { get; set;}
        public FurloughCategories FurloughCategory { get; set;}
        public double? AverageEarnings { get; set;}
        public double? TotalEarnings { get; set;}
        public double? FurloughEarnings { get; set;}
        public double? PensionQualifyingEarnings { get; set;}
        public double? EmployersNI { get; set;}
        public double? EmployersPension { get; set;}
        public double? EmployerFunded { get; set;}
        public double? HmrcFunded { get; set;}
        public DateTime? DateLetterSent { get; set;}
        public Dictionary<DateTime, double?> EmployersNiByTaxYear { get; set; }
        public ICollection<IAssessmentPay> EarningsHistories { get; set;}
        public ICollection<IAssessmentPay> PensionEarningsHistories { get; set;}
        public ICollection<IExtraPay> ExtraPayments { get; set; }
        public double ClaimNormalHoursWorked { get; set; }
        public double ClaimActualHoursWorked { get; set; }
        public ICollection<ITaxPeriodEntry> TaxPeriods { get; set; }
        public NICategory NiCategory { get; set;}
        public DateTime? FirstClaim { get; set; }

        public string FullName {
            // A null name part is treated as empty, so a missing forename gives a leading space
            // before the surname.
            get{ return Forename + " " + Surname; } 
        }



        #endregion
    }
}
