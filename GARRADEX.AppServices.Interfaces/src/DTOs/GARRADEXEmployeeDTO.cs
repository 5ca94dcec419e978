/*
 * Holds an employee's pension-tier data: contract details, hours, pay figures, and three tiers.
 * These are the current tier with its original index, the GARRADEX-calculated tier with its
 * annualised salary, and the payroll-calculated tier with its salary. EmployeeDTO wraps one
 * instance and forwards most of its properties here.
 */
using System.Collections.Generic;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;

namespace GARRADEX.AppServices.Interfaces.DTOs
{
    // DTO Definition
    public class GARRADEXEmployeeDTO : IDTO
    {
        /// <summary>
        /// PayrollCalculatedTier is not created here, so it starts null, unlike the other two
        /// tiers.
        /// </summary>
        public GARRADEXEmployeeDTO()
        {
            this.CurrentTier = new PensionTierDTO();
            this.GARRADEXCalculatedTier = new PensionTierDTO();
        }

        public int Reference { get; set; }

        public string SDNumber { get; set; }

        public JobFamily JobFamily { get; set; }

        public CapacityCode CapacityCode { get; set; }

        public EmploymentStatusType EmploymentType { get; set; }

        //Contracted hours used for GARRADEX calculations
        public double ContractedHours { get; set; }

        //WTE hours used for pensions calculations
        public double WTEHours { get; set; }

        //Hourly rate used to calculate ContractedHours
        public double HourlyRate { get; set; }

        // Pay Related
        public double OfficerSalary { get; set; }
        public double OfficerSalaryAdjustment { get; set; }
        public ContributionBasedOn ContributionBasedOn { get; set; }
        public double CompanyPayFactor { get; set; }
        /// <summary>
        /// Derived on each read and never stored. With CompanyPayFactor 1.2 and WTEHours 37.5 it
        /// returns 45, and it returns 0 while CompanyPayFactor is left unset.
        /// </summary>
        public double StandardHours { get { return this.CompanyPayFactor * this.WTEHours; } }

        // Current Tier
        public int CurrentTierOriginalIndex { get; set; }
        public PensionTierDTO CurrentTier { get; set; }
        public int CurrentTierIndex
        {
            get
            {
                return this.CurrentTier == null ? 0 : this.CurrentTier.TierNumber;
            }
        }

        public double CurrentTierEmployeeContribution
        {
            get
            {
                return this.CurrentTier == null ? 0 : this.CurrentTier.EmployeeContributionRate;
            }
        }

        // GARRADEX Calculated
        public double GARRADEXAnnualisedSalary { get; set; }
        public PensionTierDTO GARRADEXCalculatedTier { get; set; }

        public double PayrollAnnualisedSalary { get; set; }
        public PensionTierDTO PayrollCalculatedTier { get; set; }

        // IDTO
        public IClientIdentifier UID { get; set; }
        public IClientIdentifier Parent { get; set; }
        public ICollection<IPropertyValidator> Validators { get; set; }
    }
}
