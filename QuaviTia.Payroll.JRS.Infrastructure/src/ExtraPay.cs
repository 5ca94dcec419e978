/*
 * Describes one employee's extra pay within a single tax period and builds a display label for
 * that period. The reflection copy constructor lets the claim store serialise any IExtraPay.
 */
using System;
using QuaviTia.Payroll.JRS.Infrastructure.Interfaces;
using System.Reflection;

namespace QuaviTia.Payroll.JRS.Infrastructure
{
    public class ExtraPay:IExtraPay
    {

       
        public ExtraPay()
        {

        }

        public ExtraPay(IExtraPay e)
        {
            // Copies each property declared on IExtraPay, so a new interface property is copied
            // without editing this constructor. The source must not be null, because reading an
            // instance property from null throws.
            foreach (PropertyInfo pi in typeof(IExtraPay).GetProperties())
            {
                pi.SetValue(this, pi.GetValue(e));
            }
        }

        public int EmployeeReference { get;set;}
        public double? PartialPay { get; set;}
        public double? TopUpPay { get; set;}
        public int TaxPeriod { get; set;}
        public DateTime? TaxPeriodStart { get; set;}
        public DateTime? TaxPeriodEnd { get; set;}
        public DateTime? UnfurloughedPeriodStart { get; set;}
        public DateTime? UnfurloughedPeriodEnd { get; set;}
        public int? FurloughDays { get; set;}
        public bool IsFullPeriod { get; set; }
        public EmployeePaymentPeriod PaymentFrequency { get; set; }

        public string TaxPeriodString
        {
            get
            {

                string payPeriodString = PayPeriodString;

                // Example: a monthly entry for period 3 reads "Tax Month 3 (dd MMMM - dd MMMM
                // yyyy)", with month names from the current culture. Both dates must have values,
                // or .Value throws.
                return $"Tax {payPeriodString} {TaxPeriod} ({TaxPeriodStart.Value.ToString("dd MMMM")} - {TaxPeriodEnd.Value.ToString("dd MMMM yyyy")})";
            }
        }

        public Int32 NonFurloughedDaysInPeriod { get; set; }

        private string PayPeriodString
        {
            // Only Monthly gives "Month"; every other frequency is labelled "Week".
            get { return PaymentFrequency == EmployeePaymentPeriod.Monthly ? "Month" : "Week"; }
        }
        public double? NormalHoursWorked { get; set; }
        public double? ActualHoursWorked { get; set; }
    }
}
