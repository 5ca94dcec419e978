/*
 * Holds one employee's GARRADEX pension settings as a projection of the stored pension info
 * entity. It keeps pay, tier and salary values alongside the job family and employment type that
 * the Is properties test. WTEHours is the one computed property: it reads and writes through
 * EmployeeWTEHours and CompanyWTEHours, so CompanyWTEHours should be set before WTEHours is
 * assigned. Clone and GetHashCode each work from a fixed subset of the properties, not from all of
 * them.
 */
namespace GARRADEX.DomainServices
{
    using System;
    using SDK.DomainServices;
    using SDK.DomainServices.Interfaces;
    using SDK.DomainServices.Projections;

    /// <summary>
    /// Projected view over EmployeeGARRADEXPensionInfoEntity that holds one employee's GARRADEX pension
    /// settings. Whole-time-equivalent hours are kept as an employee value that falls back to the
    /// company scheme value.
    /// </summary>
    public class EmployeeGARRADEXData : BaseProjectedDomainEntity<EmployeeGARRADEXPensionInfoIdentifier>, IEmployeeGARRADEXData
    {
        /// <summary>
        /// Setting WTEHours here goes through its setter. CompanyWTEHours is still 0 at this point,
        /// so the setter's first branch runs and EmployeeWTEHours is stored as 0.
        /// </summary>
        public EmployeeGARRADEXData(IState state)
            : base(state)
        {
			// Reset float default value to zero
			WTEHours = 0;
        }

        public override Type EntityType => typeof(EmployeeGARRADEXPensionInfoEntity);

        public int Reference { get; set; }

        public string SDNumber { get; set; }

        public JobFamily JobFamily { get; set; }

        public CapacityCode CapacityCode { get; set; }

        public GARRADEXEmploymentType EmploymentType { get; set; } // Full-Time, Part-Time

        public double ContractedHours { get; set; }

        public double EmployeeWTEHours { get; set; }

        /// <summary>
        /// Effective whole-time-equivalent hours. The employee value wins only when it is at least
        /// 1; any smaller value, including 0, means the company scheme value is used. Example:
        /// EmployeeWTEHours 0.5 and CompanyWTEHours 37 read back as 37.
        /// </summary>
        public double WTEHours
        {
            get
            {
                if (EmployeeWTEHours >= 1)
                    return EmployeeWTEHours;
                return CompanyWTEHours;                
            }
            set
            {
                // Assigning the company value stores 0 rather than a copy, so the employee keeps
                // following the company. With CompanyWTEHours 37, setting 37 stores 0, and if the
                // company value later changes to 35 the getter returns 35. Setting 30 stores 30. A
                // value below 1 that differs from the company value is stored, but the getter
                // ignores it.
                if (value == CompanyWTEHours)
                    EmployeeWTEHours = 0;
                else
                    EmployeeWTEHours = value;
            }
        }

        public double HourlyRate { get; set; }

        public double OfficerSalary { get; set; }

        public double OfficerSalaryAdjustment { get; set; }

        public ContributionBasedOn ContributionBasedOn { get; set; }

        public double CompanyPayFactor { get; set; } // company scheme pay factor

        public double CompanyWTEHours { get; set; } // company scheme WTE hours

        public int CurrentTierOriginalIndex { get; set; }

        public int CurrentTierIndex { get; set; }

        public double GARRADEXAnnualisedSalary { get; set; } // GARRADEX earnings

        public int GARRADEXCalculatedTierNumber { get; set; } // GARRADEX earnings pension band tier

        public double PayrollAnnualisedSalary { get; set; } // Payroll substituted earnings

        public int PayrollCalculatedTierNumber { get; set; } // Payroll substituted pension band tier

        public bool IsNew => TypedUID.Reference < 1;

        public bool IsOfficer => JobFamily == JobFamily.Officer;

        public bool IsPractitioner => JobFamily == JobFamily.Practitioner;

        public bool IsPartTime => EmploymentType == GARRADEXEmploymentType.PartTime;

        public bool IsFullTime => EmploymentType == GARRADEXEmploymentType.FullTime;

        /// <summary>
        /// Object initialisers run in order. EmployeeWTEHours is copied as stored, so a clone that
        /// falls back to the company value keeps that link.
        /// </summary>
        public override object Clone()
        {
            return new EmployeeGARRADEXData(State)
            {
                SDNumber = SDNumber,
                JobFamily = JobFamily,
                CapacityCode = CapacityCode,
                EmploymentType = EmploymentType,
                ContractedHours = ContractedHours,
                EmployeeWTEHours = EmployeeWTEHours,
                CompanyWTEHours = CompanyWTEHours,
                HourlyRate = HourlyRate,
                OfficerSalary = OfficerSalary,
                OfficerSalaryAdjustment = OfficerSalaryAdjustment,
                GARRADEXAnnualisedSalary = GARRADEXAnnualisedSalary,
                CurrentTierIndex = CurrentTierIndex,
                GARRADEXCalculatedTierNumber = GARRADEXCalculatedTierNumber,
                ContributionBasedOn = ContributionBasedOn                                                                
            };
        }

        public override int GetHashCode()
        {
            var hash = 37;
            Hash(ref hash, SDNumber);
            Hash(ref hash, JobFamily);
            Hash(ref hash, CapacityCode);
            Hash(ref hash, EmploymentType);
            Hash(ref hash, ContractedHours);
            Hash(ref hash, HourlyRate);
            // The effective value is hashed, not EmployeeWTEHours, so stored values of 0 and 0.5
            // under the same company value give the same hash. The running hash starts at 37 and
            // each Hash call updates it in this order.
            Hash(ref hash, WTEHours);
            Hash(ref hash, CompanyWTEHours);
            Hash(ref hash, OfficerSalary);
            Hash(ref hash, OfficerSalaryAdjustment);
            Hash(ref hash, GARRADEXAnnualisedSalary);
            Hash(ref hash, CurrentTierIndex);
            Hash(ref hash, GARRADEXCalculatedTierNumber);
            Hash(ref hash, ContributionBasedOn);
            return hash;
        }
    }
}
