/*
 * Carries one employee's year-end summary as a flat record of identity, dates, contribution
 * figures and previous-employment details, with no logic of its own. Dates are split into separate
 * day, month and year shorts. Several figures repeat across columns suffixed 1 to 4, so callers
 * assemble and align them. Nothing in the class validates or cross-checks any value.
 */
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    /// <summary>
    /// Tells coverage tools to skip this class, which holds only auto-properties.
    /// </summary>
    [ExcludeFromCodeCoverage]
	public class SgtblP60data
    {
        public int Reference { get; set; }
        public string WorksNumber { get; set; }
        public string Surname { get; set; }
        public string Forename1 { get; set; }
        public string Forename2 { get; set; }
        public string Initials { get; set; }
        /// <summary>
        /// Each date part is a separate nullable short and nothing checks the combination, so
        /// Dobday 31 with Dobmonth 2 is accepted. Building a DateTime needs all three parts
        /// non-null and forming a valid date.
        /// </summary>
        public short? Dobday { get; set; }
        public short? Dobmonth { get; set; }
        public short? Dobyear { get; set; }
        public string Gender { get; set; }
        /// <summary>
        /// The NI number is kept in five separate strings with no length or format check, and
        /// joining them is left to callers.
        /// </summary>
        public string Ninumber1 { get; set; }
        public string Ninumber2 { get; set; }
        public string Ninumber3 { get; set; }
        public string Ninumber4 { get; set; }
        public string Ninumber5 { get; set; }
        public short? StartDateDay { get; set; }
        public short? StartDateMonth { get; set; }
        public short? StartDateYear { get; set; }
        public short? LeaveDateDay { get; set; }
        public short? LeaveDateMonth { get; set; }
        public short? LeaveDateYear { get; set; }
        /// <summary>
        /// Columns with the same 1 to 4 suffix across these groups are separate properties. Nothing
        /// ties them together, so keeping the suffixes aligned is up to the code that fills them.
        /// </summary>
        public string Nicat1 { get; set; }
        public string Nicat2 { get; set; }
        public string Nicat3 { get; set; }
        public string Nicat4 { get; set; }
        public double? EmpEarnings1 { get; set; }
        public double? EmpEarnings2 { get; set; }
        public double? EmpEarnings3 { get; set; }
        public double? EmpEarnings4 { get; set; }
        public double? TotalContrib1 { get; set; }
        public double? TotalContrib2 { get; set; }
        public double? TotalContrib3 { get; set; }
        public double? TotalContrib4 { get; set; }
        public double? EmpContrib1 { get; set; }
        public double? EmpContrib2 { get; set; }
        public double? EmpContrib3 { get; set; }
        public double? EmpContrib4 { get; set; }
        public double? EmpEarnContractOut1 { get; set; }
        public double? EmpEarnContractOut2 { get; set; }
        public double? EmpEarnContractOut3 { get; set; }
        public double? EmpEarnContractOut4 { get; set; }
        public double? EmpContribContractOut1 { get; set; }
        public double? EmpContribContractOut2 { get; set; }
        public double? EmpContribContractOut3 { get; set; }
        public double? EmpContribContractOut4 { get; set; }
        public string Sconref1 { get; set; }
        public string Sconref2 { get; set; }
        public string Sconref3 { get; set; }
        public string Sconref4 { get; set; }
        public string TaxRefund { get; set; }
        public string Week53 { get; set; }
        /// <summary>
        /// YearStart and YearEnd are independent nullable shorts, so the class does not require
        /// YearEnd to follow YearStart.
        /// </summary>
        public short? YearStart { get; set; }
        public short? YearEnd { get; set; }
        public string TaxCode { get; set; }
        public double? EmpEarnsToLel1 { get; set; }
        public double? EmpEarnsToLel2 { get; set; }
        public double? EmpEarnsToLel3 { get; set; }
        public double? EmpEarnsToLel4 { get; set; }
        public double? EmpEarnsToEt1 { get; set; }
        public double? EmpEarnsToEt2 { get; set; }
        public double? EmpEarnsToEt3 { get; set; }
        public double? EmpEarnsToEt4 { get; set; }
        public double? EmpEarnsToUap1 { get; set; }
        public double? EmpEarnsToUap2 { get; set; }
        public double? EmpEarnsToUap3 { get; set; }
        public double? EmpEarnsToUap4 { get; set; }
        public double? EmpEarnsToUel1 { get; set; }
        public double? EmpEarnsToUel2 { get; set; }
        public double? EmpEarnsToUel3 { get; set; }
        public double? EmpEarnsToUel4 { get; set; }
        public double? SlrpaidTd { get; set; }
        public double? SmppaidTd { get; set; }
        public double? SappaidTd { get; set; }
        public double? SpppaidTd { get; set; }
        public double? ShPppaidTd { get; set; }
        /// <summary>
        /// This is another split date, with the same lack of validation as the birth, start and
        /// leave dates above.
        /// </summary>
        public short? LeavePrevEmploymentDateDay { get; set; }
        public short? LeavePrevEmploymentDateMonth { get; set; }
        public short? LeavePrevEmploymentDateYear { get; set; }
        public string P45Wk1BasisX { get; set; }
        public string P45LastTaxWeek { get; set; }
        public string P45LastTaxMonth { get; set; }
        /// <summary>
        /// Unlike the other P45 values, which are strings, this one is a nullable int.
        /// </summary>
        public int? P45StudentLoanContinue { get; set; }
        public string P45PrevEmploymentWk1BasisX { get; set; }
        public double? Ssppaid { get; set; }
        public double? TaxGrossTd { get; set; }
        public double? TotalTaxTd { get; set; }
        public double? P45Gross { get; set; }
        public double? P45Tax { get; set; }
        public double? Amount { get; set; }
        public double? PglrpaidTd { get; set; }
        public double? SpbppaidTd { get; set; }
        public double? SNCPPaidTD { get; set; }
    }
}
