/*
 * Holds one pension scheme row: a short key, matching employer and employee contribution settings,
 * earnings limits and caps, provider and administrator contact and bank details, and the employee
 * pension rows linked to it. Every member is an auto-property with no logic, so each value is
 * whatever the loader or caller assigns. Most settings are nullable, so null means nothing is
 * stored, which is distinct from false or zero.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    /// <summary>
    /// ExcludeFromCodeCoverage keeps the class out of coverage figures and has no effect at run
    /// time.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class SgtblPensionScheme
    {
        /// <summary>
        /// PensionReference is a non-nullable short, so it holds at most 32767 and defaults to 0 on
        /// a new instance instead of null.
        /// </summary>
        public short PensionReference { get; set; }
        public string PensionDescription { get; set; }
        /// <summary>
        /// Each Employer member has an Employee counterpart with the same suffix.
        /// EmployerPercFixFlag is a string, unlike the bool? flags around it.
        /// </summary>
        public string EmployerPercFixFlag { get; set; }
        public double? EmployerPercFix { get; set; }
        public bool? EmployerRebateFlag { get; set; }
        public bool? EmployerLimitFlag { get; set; }
        public bool? EmployerTotalFlag { get; set; }
        public bool? EmployerSspflag { get; set; }
        public bool? EmployerSmpflag { get; set; }
        public bool? EmployerSapflag { get; set; }
        public bool? EmployerSppflag { get; set; }
        public bool? EmployerReliefFlag { get; set; }
        public string EmployeePercFixFlag { get; set; }
        public double? EmployeePercFix { get; set; }
        public bool? EmployeeRebateFlag { get; set; }
        public bool? EmployeeLimitFlag { get; set; }
        public bool? EmployeeTotalFlag { get; set; }
        public bool? EmployeeSspflag { get; set; }
        public bool? EmployeeSmpflag { get; set; }
        public bool? EmployeeSapflag { get; set; }
        public bool? EmployeeSppflag { get; set; }
        public bool? EmployeeReliefFlag { get; set; }
        public string Sconref { get; set; }
        /// <summary>
        /// Lower and upper earnings are separate nullable doubles on each side. Nothing here
        /// requires either one to be set or checks that lower is below upper.
        /// </summary>
        public double? EmployerLowerEarnings { get; set; }
        public double? EmployerUpperEarnings { get; set; }
        public double? EmployeeLowerEarnings { get; set; }
        public double? EmployeeUpperEarnings { get; set; }
        public short? EmployerBandOption { get; set; }
        public short? EmployeeBandOption { get; set; }
        public int? PensionType { get; set; }
        public string ProviderName { get; set; }
        public string ProviderAddress1 { get; set; }
        public string ProviderAddress2 { get; set; }
        public string ProviderAddress3 { get; set; }
        public string ProviderAddress4 { get; set; }
        public string ProviderAddress5 { get; set; }
        public string ProviderPostcode { get; set; }
        public string ProviderTelephone { get; set; }
        public string ProviderFax { get; set; }
        public string ProviderEmail { get; set; }
        public string ProviderContact { get; set; }
        public string ProviderSortCode { get; set; }
        public string ProviderAccNumber { get; set; }
        public string ProviderRollNumber { get; set; }
        public string ProviderAccType { get; set; }
        /// <summary>
        /// Minimum and maximum likewise carry no ordering rule in this class.
        /// </summary>
        public double? EmployeeMinimum { get; set; }
        public double? EmployeeMaximum { get; set; }
        public double? EmployerMinimum { get; set; }
        public double? EmployerMaximum { get; set; }
        public string PaymentMethod { get; set; }
        public string ProvidersRef { get; set; }
        public string SchemeRef { get; set; }
        public short? MinEmploymentPeriod { get; set; }
        public string AdministratorName { get; set; }
        public string AdministratorEmail { get; set; }
        public string AdministratorTelephone { get; set; }
        public bool? SalarySacrifice { get; set; }
        public bool? QualifyingScheme { get; set; }
        public bool? UseQualifyingEarnings { get; set; }
        public bool? ContractBased { get; set; }
        public int? Aeprovider { get; set; }

        public bool? EmployerShPpflag { get; set; }
        public bool? EmployeeShPpflag { get; set; }
        public string Provider { get; set; }

        public bool? EmployerSpbpflag { get; set; }
        public bool? EmployeeSpbpflag { get; set; }

        /// <summary>
        /// SgtblEmployeePensions has no initialiser, so it is null on a new instance until
        /// something assigns a list. Iterate it only after a null check.
        /// </summary>
        public List<SgtblEmployeePensions> SgtblEmployeePensions { get; set; }
    }
}
