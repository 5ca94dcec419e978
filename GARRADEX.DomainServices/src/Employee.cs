/*
 * Employee projection that carries identity fields from mapping and, once InitialiseForProcessDate
 * has run, the pay and pension figures for one process date. That method pulls the period's pay
 * through the employee navigation and copies contribution amounts from a supplied pension record,
 * turning each missing nullable amount into zero. Navigation must therefore be assigned before
 * initialising. Clone and GetHashCode cover only the five identity fields, so the period figures
 * and ProcessDate are neither copied nor hashed.
 */
using System;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;

namespace GARRADEX.DomainServices
{
    public class Employee : BaseProjectedDomainEntity<EmployeeIdentifier>, IEmployee
    {
        public Employee(IState state)
            : base(state)
        { }

        #region IProjectedDomainEntity Members

        public override Type EntityType
        {
            get { return typeof(EmployeeEntity); }
        }

        #endregion

        /// <summary>
        /// The setter stores any value, but the getter yields null unless the stored navigation
        /// implements IEmployeeNavigation.
        /// </summary>
        public IEmployeeNavigation Navigation { get { return base.Navigation as IEmployeeNavigation; } set { base.Navigation = value; } }
        public string Surname { get; set; }
        public string Forename { get; set; }
        public int Reference { get; set; }
        public EmploymentStatusType EmploymentType { get; set; }
        public EmployeePaymentPeriod PaymentPeriod { get; set; }
        public DateTime ProcessDate { get; set; }
        public double PeriodSxP { get; set; }
        public double PeriodHours { get; set; }
        public double PeriodHoursAdv { get; set; }
        /// <summary>
        /// Sum of current and advanced hours, for example 30 + 7.5 = 37.5; computed on each read,
        /// so it always tracks both parts.
        /// </summary>
        public double PeriodTotalHours { get { return PeriodHours + PeriodHoursAdv; } }
        public double PeriodTotalPensionablePay { get; set; }
        public double PeriodEmployeeAPCAmount { get; set; }
        public double PeriodEmployeeAPCAmountAdv { get; set; }
        public double PeriodEmployerAPCAmount { get; set; }
        public double PeriodEmployerAPCAmountAdv { get; set; }
        public double PeriodEmployeePensionContribution { get; set; }
        public double PeriodEmployerPensionContribution { get; set; }
        public double PeriodEmployeePensionContributionAdv { get; set; }
        public double PeriodEmployerPensionContributionAdv { get; set; }
        public DateTime? LastCalculatedDate { get; set; }

        public void InitialiseForProcessDate(DateTime processDate, EmployeePension employeePension)
        {
            ProcessDate = processDate;

            // Throws if Navigation is null, because the pay lookup goes through it.
            EmployeePay pay = Navigation.PayForPeriod(processDate);
            // When no pay record exists the pay fields are not reset, so they keep whatever values
            // they held before this call.
            if (pay != null)
            {
                PeriodSxP = pay.TotalSxP();
                PeriodHours = pay.PensionableHrsCur;
                PeriodHoursAdv = pay.PensionableHrsHol;
                PeriodTotalPensionablePay = pay.Pensionable == null ? 0.0D : (double)pay.Pensionable;
            }

            // A null pension record leaves all eight contribution fields at their earlier values;
            // inside, each null amount is stored as 0.0, for example a null
            // EmployerAPCAmountAdvanced gives 0.0.
            if (employeePension != null)
            {
                PeriodEmployeePensionContribution = employeePension.EmployeeAmount == null ? 0.0D : (double)employeePension.EmployeeAmount;
                PeriodEmployerPensionContribution = employeePension.EmployerAmount == null ? 0.0D : (double)employeePension.EmployerAmount;

                PeriodEmployeePensionContributionAdv = employeePension.EmployeeAmountAdvanced == null ? 0.0D : (double)employeePension.EmployeeAmountAdvanced;
                PeriodEmployerPensionContributionAdv = employeePension.EmployerAmountAdvanced == null ? 0.0D : (double)employeePension.EmployerAmountAdvanced;

                PeriodEmployeeAPCAmount = employeePension.EmployeeAPCAmount == null ? 0.0D : (double)employeePension.EmployeeAPCAmount;
                PeriodEmployerAPCAmount = employeePension.EmployerAPCAmount == null ? 0.0D : (double)employeePension.EmployerAPCAmount;
                PeriodEmployeeAPCAmountAdv = employeePension.EmployeeAPCAmountAdvanced == null ? 0.0D : (double)employeePension.EmployeeAPCAmountAdvanced;
                PeriodEmployerAPCAmountAdv = employeePension.EmployerAPCAmountAdvanced == null ? 0.0D : (double)employeePension.EmployerAPCAmountAdvanced;
            }
        }

        #region IEquatable<IProjectedDomainEntity> Members

        public override object Clone()
        {
            // EmploymentType is copied from this instance even without the this. qualifier, so the
            // clone matches on all five hashed fields.
            return new Employee(State) { Surname = this.Surname, Forename = this.Forename, Reference = this.Reference, EmploymentType = EmploymentType, PaymentPeriod = this.PaymentPeriod };
        }

        public override int GetHashCode()
        {
            unchecked
            {
                int result = 37; // prime
                Entity.Hash(ref result, Surname);
                Entity.Hash(ref result, Forename);
                Entity.Hash(ref result, Reference);
                Entity.Hash(ref result, EmploymentType);
                Entity.Hash(ref result, PaymentPeriod);
                return result;
            }
        }

        #endregion
    }
}
