using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models;

/// <summary>
/// One row of this employee's pay and tax results, keyed by Reference. Nullable amounts are left
/// unset rather than zero, so callers must treat null apart from 0.
/// </summary>
[ExcludeFromCodeCoverage]
public class SgtblEmployeePayValues
{
    /// <summary>
    /// Employee Reference
    /// </summary>
    public int Reference { get; set; }

    /// <summary>
    /// Amounts are stored as double, so sums over many rows can drift by fractions of a penny;
    /// round before comparing or displaying.
    /// </summary>
    public double? TotalGross { get; set; }

    public double? GrossForTax { get; set; }

    /// <summary>
    /// Fields ending in Td hold values to date, while the matching names without Td hold the
    /// current period only; the two must be kept apart when totals are rebuilt.
    /// </summary>
    public double? GrossForTaxTd { get; set; }

    public double? GrossForNic { get; set; }

    public double? FreePayTd { get; set; }

    public double? AddPayTd { get; set; }

    public double? AdjustTaxPayTd { get; set; }

    public double? PreTaxPay { get; set; }

    public double? PreTaxDed { get; set; }

    public double? TaxDueTd { get; set; }

    public double? TaxDue { get; set; }

    public double? KcodeRegLimit { get; set; }

    public double? TaxPaid { get; set; }

    public double? TaxNotCol { get; set; }

    public double? TaxPaidTd { get; set; }

    public double? PstTaxPay { get; set; }

    public double? PstTaxDed { get; set; }

    public double? CourtOrders { get; set; }

    public double? StdNicearns { get; set; }

    public double? EmployeeNic { get; set; }

    public double? EmployerNic { get; set; }

    public double? ConOutNicearns { get; set; }

    public double? ConOutNicemployee { get; set; }

    /// <summary>
    /// NetPay1, CashRndBf, NetPay2, CashRndCf and RndNetPay form the pence-rounding chain, so the
    /// amount carried forward here is the one brought forward next period.
    /// </summary>
    public double? NetPay1 { get; set; }

    /// <summary>
    /// Pence rounding brought forward
    /// </summary>
    public double? CashRndBf { get; set; }

    public double? NetPay2 { get; set; }

    /// <summary>
    /// Pence rounding carried forward
    /// </summary>
    public double? CashRndCf { get; set; }

    public double? RndNetPay { get; set; }

    /// <summary>
    /// Free text with no length set in this class; any limit comes from the column or the mapping.
    /// </summary>
    public string TaxCode { get; set; }

    /// <summary>
    /// Whether Emp is W1/M1 
    /// </summary>
    public bool? Wk1BasisFlag { get; set; }

    public double? Ssppaid { get; set; }

    public double? Smppaid { get; set; }

    public string Nicat { get; set; }

    /// <summary>
    /// Whether Contracting Out is in Effect
    /// </summary>
    public bool? ConOutFlag { get; set; }

    public double? StdNicearnsHol { get; set; }

    /// <summary>
    /// Earnings Not Subject to NIC
    /// </summary>
    public double? NicearnsToLel { get; set; }

    /// <summary>
    /// From ET Calc
    /// </summary>
    public double? NicearnsToEt { get; set; }

    /// <summary>
    /// Employee Contributions From ET
    /// </summary>
    public double? NicearnsToEeEt { get; set; }

    /// <summary>
    /// Employer Contributions From ET
    /// </summary>
    public double? NicearnsToErEt { get; set; }

    /// <summary>
    /// Earnings Not Subject to NIC
    /// </summary>
    public double? NicearnsToUel { get; set; }

    /// <summary>
    /// Earnings Not Subject to NIC
    /// </summary>
    public double? NicearnsToUap { get; set; }
    /// <summary>
    /// Withheld from Bonus
    /// </summary>
    public double? TaxRefundWithheld { get; set; }
    /// <summary>
    /// Already Paid by Employer
    /// </summary>
    public double? PaidTaxRefundWithheld { get; set; }
    /// <summary>
    /// true=The Holiday fund is a percntage of Gross pay
    /// </summary>
    public bool HolidayFundIsPercentage { get; set; }
    /// <summary>
    /// true = We calculate holiday fund after holiday accrued
    /// </summary>
    public bool HolidayFundAfterAccrual { get; set; }
    /// <summary>
    /// Holiday Fund Calculation for Current Pay
    /// </summary>
    public double? HolidayFundToPay { get; set; }
    /// <summary>
    /// Amount PAID
    /// </summary>
    public double? HolidayFundPaid { get; set; }
    /// <summary>
    /// true = Holiday fund is % of HOLIDAY GROSS Pay Calculated based on holidays
    /// </summary>
    public bool HolidayFundIsPercentageHol { get; set; }
    /// <summary>
    /// Amount calculated - 
    /// </summary>
    public double? HolidayFundToPayHol { get; set; }
    /// <summary>
    /// Amount PAID - Holiday Fund is based on holidays calculated
    /// </summary>
    public double? HolidayFundPaidHol { get; set; }
    /// <summary>
    /// Holiday Fund ACCRUED for current pay
    /// </summary>
    public double? HolidayFundAccrued { get; set; }
    /// <summary>
    /// Holiday Fund ACCRUED for HOLIDAY PAY
    /// </summary>
    public double? HolidayFundAccruedHol { get; set; }

    /// <summary>
    /// Direct NIC Calcs
    /// </summary>
    public double? DirEeniccur { get; set; }

    /// <summary>
    /// The Cur, Prv1, Prv2 and Prv3 groups hold the same director NIC fields for the current period
    /// and three earlier ones, and must be changed together.
    /// </summary>
    public double? DirErniccur { get; set; }

    public double? DirErrebateCur { get; set; }

    public double? DirEerebateCur { get; set; }

    public double? DirEenicprv1 { get; set; }

    public double? DirErnicprv1 { get; set; }

    public double? DirErrebatePrv1 { get; set; }

    public double? DirEerebatePrv1 { get; set; }

    public double? DirEarnsAdjPrv1 { get; set; }

    public double? DirEenicprv2 { get; set; }

    public double? DirErnicprv2 { get; set; }

    public double? DirErrebatePrv2 { get; set; }

    public double? DirEerebatePrv2 { get; set; }

    public double? DirEarnsAdjPrv2 { get; set; }

    public double? DirEenicprv3 { get; set; }

    public double? DirErnicprv3 { get; set; }

    public double? DirErrebatePrv3 { get; set; }

    public double? DirEerebatePrv3 { get; set; }

    public double? DirEarnsAdjPrv3 { get; set; }

    public double? RndNetPaySecAcc { get; set; }

    public double? NetForGrossCur { get; set; }

    public double? NetForGrossHol { get; set; }

    public double? TaxCostOfNetPay { get; set; }

    public double? NicostOfNetPay { get; set; }

    public double? CostOfNetPay { get; set; }

    public double? TotalLoansPaid { get; set; }

    public double? TotalLoansPaidHol { get; set; }

    public double? Sappaid { get; set; }

    public double? Spppaid { get; set; }

    public double? Sppapaid { get; set; }

    /// <summary>
    /// Holiday Fund amount paid that gets added to Employer NIC
    /// </summary>
    public double? HolidayFundPaidByEmployer { get; set; }

    public double? SalarySacAmount { get; set; }

    public double? GrossPayForSalarySac { get; set; }

    public double? ShPppaid { get; set; }

    public double? Spbppaid { get; set; }

    /// <summary>
    /// This value shows what the employer has paid towards their Class 1A NICs.
    /// </summary>
    public double? EmployersClass1A { get; set; }

    public double? DirEarnsAdjCur { get; set; }

    public double? Sncppaid { get; set; }

    /// <summary>
    /// Shares the key Reference with SgtblEmployeeDetails, so the details row must exist before
    /// this one is saved.
    /// </summary>
    public virtual SgtblEmployeeDetails ReferenceNavigation { get; set; }
}
