/*
 * Calculates the apprenticeship levy due: zero unless apply is Now or the cumulative NIC bill
 * exceeds the threshold; otherwise levyRate percent of the bill, minus the allowance prorated to
 * taxMonth and the levy already charged, truncated.
 */
using Sage;
using System;

namespace CalbeTro.Payroll.Business.Reporting.Rules
{
    public static class ApprenticeshipLevy
    {
        public static double Calculate(int taxMonth, double annualAllowance, double AnnualThreshold, double levyRate, Apply apply, double CumulativeNicBill, double CumulativeLevy)
        {
            double CurrentLevy = 0;

            if (apply == Apply.Now || CumulativeNicBill > AnnualThreshold)
            {
                // For example, a bill of 1,000,000 at rate 0.5 gives 5,000; month 3 of a 15,000
                // allowance is 3,750; less a prior levy of 1,000 this leaves 250.
                double taxableLimit = Math.Truncate(CumulativeNicBill / 100 * levyRate);
                double AnnualAllowancePerMonth = annualAllowance / 12 * taxMonth;

                double TaxableAmount = taxableLimit - AnnualAllowancePerMonth;
                TaxableAmount = TaxableAmount < 0 ? 0 : TaxableAmount;
                CurrentLevy = TaxableAmount - CumulativeLevy;
               
            }
            return Math.Truncate(CurrentLevy);
        }
        public enum Apply
        {
            Now,
            WhenThresholdReached
        }
    }
}
