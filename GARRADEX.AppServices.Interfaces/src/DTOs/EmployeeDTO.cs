/*
 * Carries one employee's data for the employee operations: GetEmployees returns it, and
 * UpdateEmployees and RecalculateGARRADEXData take it. Name, reference, payment period, process
 * date and the per-period pay, contribution and alert values are stored on this object itself. The
 * contract, salary and tier properties read and write the wrapped GARRADEXEmployeeDTO instead. The
 * tier properties expose only a tier number and an employee contribution rate, and return 0 when
 * the underlying tier is null. GARRADEXData is a class held by reference, so assigning an instance
 * that is also held elsewhere makes both holders see the same changes.
 */
using System;
using System.Collections.Generic;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;

namespace GARRADEX.AppServices.Interfaces.DTOs
{
    // DTO Definition
    public class EmployeeDTO : IDTO
    {
        /// <summary>
        /// Each new EmployeeDTO gets its own GARRADEXEmployeeDTO. That object's constructor also
        /// creates empty CurrentTier and GARRADEXCalculatedTier objects, so the tier readers start
        /// at 0 without using their null branch.
        /// </summary>
        public EmployeeDTO()
        {
            // Most properties below forward to GARRADEXData, so replacing it with null makes their
            // getters and setters throw.
            this.GARRADEXData = new GARRADEXEmployeeDTO();
        }

        public string Surname { get; set; }
        public string Forename { get; set; }
        /// <summary>
        /// Reference is stored here and is not forwarded, so it is kept apart from
        /// GARRADEXData.Reference and the two can hold different numbers.
        /// </summary>
        public int Reference { get; set; }

        /// <summary>
        /// This and the other forwarding properties store nothing here; setting them on this DTO
        /// changes the shared GARRADEXData object.
        /// </summary>
        public EmploymentStatusType EmploymentType
        {
            get
            {
                return this.GARRADEXData.EmploymentType;
            }
            set
            {
                this.GARRADEXData.EmploymentType = value;
            }
        }

        /// <summary>
        /// PaymentPeriod is a local value like Surname and Forename; GARRADEXEmployeeDTO has no
        /// matching property.
        /// </summary>
        public EmployeePaymentPeriod PaymentPeriod { get; set; }

        public string SDNumber
        {
            get
            {
                return this.GARRADEXData.SDNumber;
            }
            set
            {
                this.GARRADEXData.SDNumber = value;
            }
        }

        public JobFamily JobFamily
        {
            get
            {
                return this.GARRADEXData.JobFamily;
            }
            set
            {
                this.GARRADEXData.JobFamily = value;
            }
        }

        public CapacityCode CapacityCode
        {
            get
            {
                return this.GARRADEXData.CapacityCode;
            }
            set
            {
                this.GARRADEXData.CapacityCode = value;
            }
        }

        public double ContractedHours
        {
            get
            {
                return this.GARRADEXData.ContractedHours;
            }
            set
            {
                this.GARRADEXData.ContractedHours = value;
            }
        }

        public double HourlyRate
        {
            get
            {
                return this.GARRADEXData.HourlyRate;
            }
            set
            {
                this.GARRADEXData.HourlyRate = value;
            }
        }

        public double WTEHours
        {
            get
            {
                return this.GARRADEXData.WTEHours;
            }
            set
            {
                this.GARRADEXData.WTEHours = value;
            }
        }

        public double OfficerSalary
        {
            get
            {
                return this.GARRADEXData.OfficerSalary;
            }
            set
            {
                this.GARRADEXData.OfficerSalary = value;
            }
        }

        public double OfficerSalaryAdjustment
        {
            get
            {
                return this.GARRADEXData.OfficerSalaryAdjustment;
            }
            set
            {
                this.GARRADEXData.OfficerSalaryAdjustment = value;
            }
        }

        /// <summary>
        /// Read-only; the value comes from GARRADEXData.CurrentTierOriginalIndex and is set there.
        /// </summary>
        public int CurrentTierOriginalValue
        {
            get
            {
                return this.GARRADEXData.CurrentTierOriginalIndex;
            }
        }

        /// <summary>
        /// Returns the tier number, not the tier object, and 0 when GARRADEXData has no current tier.
        /// </summary>
        public int CurrentTier
        {
            get
            {
                return this.GARRADEXData.CurrentTierIndex;
            }
        }

        public double CurrentTierContribution
        {
            get
            {
                // Reads the employee rate of the current tier, not a computed amount; it is 0 when
                // CurrentTier is null or still the empty tier made by the constructor.
                return this.GARRADEXData.CurrentTierEmployeeContribution;
            }
        }

        public ContributionBasedOn ContributionBasedOn
        {
            get
            {
                return this.GARRADEXData.ContributionBasedOn;
            }
            set
            {
                this.GARRADEXData.ContributionBasedOn = value;
            }
        }

        public double GARRADEXAnnualisedSalary
        {
            get
            {
                return this.GARRADEXData.GARRADEXAnnualisedSalary;
            }
            set
            {
                this.GARRADEXData.GARRADEXAnnualisedSalary = value;
            }
        }

        /// <summary>
        /// Tier number from the GARRADEX calculation, or 0 when that tier is null.
        /// </summary>
        public int GARRADEXCalculatedTier
        {
            get
            {
                return this.GARRADEXData.GARRADEXCalculatedTier == null ? 0 : this.GARRADEXData.GARRADEXCalculatedTier.TierNumber;
            }
        }

        public double GARRADEXCalculatedTierContribution
        {
            get
            {
                // GARRADEXCalculatedTier starts as an empty PensionTierDTO rather than null, so
                // until another tier is assigned both this and GARRADEXCalculatedTier read that
                // empty tier's default 0.
                return this.GARRADEXData.GARRADEXCalculatedTier == null ? 0 : this.GARRADEXData.GARRADEXCalculatedTier.EmployeeContributionRate;
            }
        }

        public double PayrollAnnualisedSalary
        {
            get
            {
                return this.GARRADEXData.PayrollAnnualisedSalary;
            }
            set
            {
                this.GARRADEXData.PayrollAnnualisedSalary = value;
            }
        }

        /// <summary>
        /// PayrollCalculatedTier starts null in GARRADEXData, so this reads 0 until a tier is assigned.
        /// </summary>
        public int PayrollCalculatedTier
        {
            get
            {
                return this.GARRADEXData.PayrollCalculatedTier == null ? 0 : this.GARRADEXData.PayrollCalculatedTier.TierNumber;
            }
        }

        public double PayrollCalculatedTierContribution
        {
            get
            {
                // Follows the same null-to-0 rule as PayrollCalculatedTier, so a missing payroll
                // tier and a tier with a 0 rate look the same to callers.
                return this.GARRADEXData.PayrollCalculatedTier == null ? 0 : this.GARRADEXData.PayrollCalculatedTier.EmployeeContributionRate;
            }
        }

        /// <summary>
        /// From here down, every property is stored on this DTO and nothing is sent through
        /// GARRADEXData.
        /// </summary>
        public DateTime ProcessDate { get; set; }

        public double PeriodGross { get; set; }
        public double PeriodHours { get; set; }
        public double PeriodHoursAdv { get; set; }
        /// <summary>
        /// Computed on each read and has no setter: PeriodHours 30 plus PeriodHoursAdv 7.5 gives
        /// 37.5.
        /// </summary>
        public double PeriodHoursTotal { get { return this.PeriodHours + this.PeriodHoursAdv; } }
        public double PeriodTotalPensionablePay { get; set; }
        public double PeriodSxP { get; set; }
        public double EmployeeContribution { get; set; }
        public double EmployerContribution { get; set; }
        public double APC { get; set; }
        public double AdjustThisPeriod { get; set; }

        /// <summary>
        /// The alert flags are plain stored booleans; nothing in this class sets or derives them.
        /// </summary>
        public bool AlertTierChangeRecommended { get; set; }
        public bool AlertSxPInCurrentPeriod { get; set; }
        public bool AlertMaxPeriodPensionableHours { get; set; }

        /// <summary>
        /// Holds the GARRADEX data the forwarding properties read and write; it must not be null.
        /// </summary>
        public GARRADEXEmployeeDTO GARRADEXData { get; set; }

        // IDTO
        public IClientIdentifier UID { get; set; }
        public IClientIdentifier Parent { get; set; }
        public ICollection<IPropertyValidator> Validators { get; set; }
    }
}
