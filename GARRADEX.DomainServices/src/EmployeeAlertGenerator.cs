namespace GARRADEX.DomainServices
{
    using System;

    /// <summary>
    /// Contains methods for generating alerts regarding possible changes to an employee's pension status.
    /// </summary>
    public class EmployeeAlertGenerator : IEmployeeAlertGenerator
    {
        /// <summary>
        /// Gets or sets the employee.
        /// </summary>
        private IEmployee Employee { get; set; }

        /// <summary>
        /// Gets or sets the employee GARRADEX data.
        /// </summary>
        private IEmployeeGARRADEXData EmployeeGARRADEXData { get; set; }

        /// <summary>
        /// Gets or sets the calculator.
        /// </summary>
        private INHSPensionCalculator Calculator { get; set; }

        /// <summary>
        /// Initialises a new instance of the EmployeeAlertGenerator class.
        /// </summary>
        public EmployeeAlertGenerator()
            : this(new GARRADEXPensionCalculator())
        {
        }

        /// <summary>
        /// Initialises a new instance of the EmployeeAlertGenerator class.
        /// </summary>
        /// <param name="calculator">A pension calculator instance.</param>
        internal EmployeeAlertGenerator(INHSPensionCalculator calculator)
        {
            // Initialise must be called before any check, because the checks read Employee and
            // EmployeeGARRADEXData.
            Calculator = calculator;
        }

        /// <summary>
        /// Initialises the employee alert generator for the given employee.
        /// </summary>
        /// <param name="employee">Employee.</param>
        /// <param name="employeeGARRADEXData">Employee GARRADEX data.</param>
        public void Initialise(IEmployee employee, IEmployeeGARRADEXData employeeGARRADEXData)
        {
            // Set up variables
            this.Employee       = employee;
            this.EmployeeGARRADEXData    = employeeGARRADEXData;
        }

        /// <summary>
        /// Load flags to determine if any messages need to be displayed.
        /// </summary>
        /// <returns>
        /// True if a tier change is recommended
        /// </returns>
        public bool TierChangeRecommended()
        {
            // Check whether setup has been performed and, if so, whether the calculated tiers match
            if (this.EmployeeGARRADEXData.CurrentTierIndex > 0)
            {
                // The GARRADEX-calculated tier is checked first; the payroll-calculated tier is
                // consulted only when no GARRADEX mismatch is found. A tier number of 0 means "not
                // calculated" and is ignored.
                if (this.EmployeeGARRADEXData.GARRADEXCalculatedTierNumber > 0 && this.EmployeeGARRADEXData.CurrentTierIndex != this.EmployeeGARRADEXData.GARRADEXCalculatedTierNumber)
                {
                    return true;
                }
                else if (this.EmployeeGARRADEXData.PayrollCalculatedTierNumber > 0 && this.EmployeeGARRADEXData.CurrentTierIndex != this.EmployeeGARRADEXData.PayrollCalculatedTierNumber)
                {
                    return true;
                }
            }
            // A current tier index of 0 means setup has not been done, so no change is
            // recommended.
            return false;
        }

        /// <summary>
        /// Load flags to determine if any messages need to be displayed.
        /// </summary>
        /// <returns>
        /// True if there is SxP in the current period
        /// </returns>
        public bool SxPInCurrentPeriod()
        {
            // SxP in the current period
            return Employee.PeriodSxP > 0;
        }

        /// <summary>
        /// Load flags to determine if any messages need to be displayed.
        /// </summary>
        /// <returns>
        /// True if the employee has reached their maximum number of pensionable hours.
        /// </returns>
        public bool AtMaxPeriodPensionableHours()
        {
            // If the employee has WTE hours then they're an officer, so before 40 hours...
            if (EmployeeGARRADEXData.WTEHours > 0.001 && !Helper.UseNewContributionStructure(Employee.ProcessDate))
            {
                // Weekly hours are rounded to 4 places before the comparison so that conversion
                // noise cannot trigger the alert. For example, 162.5 monthly hours can give
                // 37.50001 weekly, which rounds to 37.5 and does not exceed a WTE of 37.5.
                return Math.Round(Calculator.ConvertToWeekly(Employee.PeriodHours, Employee.PaymentPeriod,
                    EmployeeGARRADEXData.CompanyPayFactor), 4) > EmployeeGARRADEXData.WTEHours;
            }

            // Default
            return false;
        }
    }
}
